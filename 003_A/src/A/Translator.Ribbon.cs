using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace A
{
    public partial class Translator
    {
        /// <summary>Translates the texts of the ribbon's pages and page groups.</summary>
        public void AN(RibbonControl ribbon)
        {
            foreach (RibbonPage page in ribbon.Pages)
            {
                page.Text = O(page.Text);
                foreach (RibbonPageGroup group in page.Groups)
                {
                    group.Text = O(group.Text);
                }
            }
        }

        /// <summary>Translates the captions and hints of the ribbon's items.</summary>
        public void O(RibbonControl ribbon)
        {
            foreach (BarItem item in ribbon.Items)
            {
                item.Caption = O(item.Caption);
                item.Hint = O(item.Hint);
            }
        }
    }
}
