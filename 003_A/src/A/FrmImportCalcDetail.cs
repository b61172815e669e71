using System.Collections.Generic;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Choice of the calculations to import from a post-process file (JDN's import when not
    /// everything is imported): one checked row per calculation found (checked when it matches
    /// the last calculation); OK marks the checked ones for import.
    /// </summary>
    public class FrmImportCalcDetail : OkCancelForm
    {
        private readonly CheckedListBox list;
        private List<ImportCalc> calcs = new List<ImportCalc>();

        public FrmImportCalcDetail(IApplication owner) : this(new CheckedListBox { CheckOnClick = true })
        {
        }

        private FrmImportCalcDetail(CheckedListBox list) : base(list)
        {
            this.list = list;
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    for (int i = 0; i < calcs.Count; i++)
                        calcs[i].Import = list.GetItemChecked(i);
            };
        }

        /// <summary>Shows the calculations found in the file.</summary>
        public void VN(List<ImportCalc> importCalcs)
        {
            calcs = importCalcs;
            list.Items.Clear();
            foreach (ImportCalc calc in importCalcs)
                list.Items.Add(calc.Name + "  " + calc.FileDate, calc.MatchesLastCalculation);
        }
    }
}
