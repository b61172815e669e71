using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace A
{
    public partial class CableEditForm
    {
        /// <summary>Label of the description (tool tip set in LocalizeTexts).</summary>
        private EmptySpaceItem UN;
        /// <summary>Label of the phase drawing check (text set in LocalizeTexts).</summary>
        private EmptySpaceItem CN;

        /// <summary>
        /// Builds the cable section window, laid out as the conductor section window VK: the
        /// description, conductor, screen and armour groups, each value with its label on the left;
        /// the picture on the right; the accept button below. The labels' texts are set by
        /// LocalizeTexts, the materials by LoadMaterials.
        /// </summary>
        private void ON()
        {
            components = new System.ComponentModel.Container();
            pnlButtons = new PanelControl();
            pnlPicture = new Panel();
            pbCover = new PictureBox();
            layoutControl = new LayoutControl();
            layoutControlGroupMain = new LayoutControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            lcgScreen = new LayoutControlGroup();
            lcgArmor = new LayoutControlGroup();
            bindingSource1 = new BindingSource(components);
            bindingSource2 = new BindingSource(components);
            txtDescription = new TextEdit();
            spnConductors = new ComboBoxEdit();
            spnConductorResistance = new UnitTextEdit();
            spnConductorDiameter = new UnitTextEdit();
            spnConductorArea = new UnitTextEdit();
            spnConductorThickness = new UnitTextEdit();
            spnScreenDiameter = new UnitTextEdit();
            spnScreenArea = new UnitTextEdit();
            spnScreenThickness = new UnitTextEdit();
            spnArmorDiameter = new UnitTextEdit();
            spnArmorArea = new UnitTextEdit();
            spnArmorThickness = new UnitTextEdit();
            lkpConductorsMaterial = new LookUpEdit();
            lkpConductorsTempInfo = new LookUpEdit();
            lkpScreenMaterial = new LookUpEdit();
            lkpScreenTempInfo = new LookUpEdit();
            lkpArmorMaterial = new LookUpEdit();
            lkpArmorTempInfo = new LookUpEdit();
            chkPhaseDrawing = new CheckEdit();
            UN = new EmptySpaceItem();
            CN = new EmptySpaceItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem5 = new EmptySpaceItem();
            emptySpaceItem6 = new EmptySpaceItem();
            emptySpaceItem10 = new EmptySpaceItem();
            emptySpaceItem11 = new EmptySpaceItem();
            emptySpaceItem12 = new EmptySpaceItem();
            emptySpaceItem13 = new EmptySpaceItem();
            emptySpaceItem14 = new EmptySpaceItem();
            emptySpaceItem15 = new EmptySpaceItem();
            emptySpaceItem16 = new EmptySpaceItem();
            emptySpaceItem17 = new EmptySpaceItem();
            emptySpaceItem18 = new EmptySpaceItem();
            emptySpaceItem21 = new EmptySpaceItem();
            emptySpaceItem22 = new EmptySpaceItem();
            var acceptButton = new SimpleButton();
            var copyButton = new SimpleButton();
            var clearScreenButton = new SimpleButton();
            var calcScreenButton = new SimpleButton();
            var clearArmorButton = new SimpleButton();
            var calcArmorButton = new SimpleButton();
            SuspendLayout();

            // Materials and insulations, as VK's lookups: the value is the material's ID, the text its description.
            foreach (var lookUp in new[] { lkpConductorsMaterial, lkpScreenMaterial, lkpArmorMaterial })
                lookUp.Properties.DataSource = bindingSource1;
            foreach (var lookUp in new[] { lkpConductorsTempInfo, lkpScreenTempInfo, lkpArmorTempInfo })
                lookUp.Properties.DataSource = bindingSource2;
            foreach (var lookUp in new[] { lkpConductorsMaterial, lkpScreenMaterial, lkpArmorMaterial, lkpConductorsTempInfo, lkpScreenTempInfo, lkpArmorTempInfo })
            {
                lookUp.Properties.DisplayMember = GDN.O(14406);
                lookUp.Properties.ValueMember = GDN.O(10890);
                lookUp.Properties.NullText = "";
            }
            // Number of conductors (the same list as VK's).
            spnConductors.Properties.Items.AddRange(new object[] { GDN.O(5929), GDN.O(28907), GDN.O(5958) });
            spnConductors.TextChanged += HN;

            foreach (var spin in new[] { spnConductorResistance, spnConductorDiameter, spnConductorArea, spnConductorThickness, spnScreenDiameter, spnScreenArea, spnScreenThickness, spnArmorDiameter, spnArmorArea, spnArmorThickness })
                spin.InvalidValue += new InvalidValueExceptionEventHandler(Spin_InvalidValue);
            spnConductorDiameter.Validating += ConductorDiameter_Validation;
            spnConductorArea.Validating += ConductorArea_Validation;
            spnConductorThickness.Validating += ConductorThickness_Validation;
            spnScreenDiameter.Validating += ScreenDiameter_Validation;
            spnScreenArea.Validating += ScreenArea_Validation;
            spnScreenThickness.Validating += ScreenThickness_Validation;
            spnArmorDiameter.Validating += ArmorDiameter_Validation;
            spnArmorArea.Validating += ArmorArea_Validation;
            spnArmorThickness.Validating += ArmorThickness_Validation;

            clearScreenButton.Click += ClearScreen_Click;
            calcScreenButton.Click += CalcScreenSection_Click;
            clearArmorButton.Click += ClearArmor_Click;
            calcArmorButton.Click += CalcArmorSection_Click;

            // Layout: each row is a label (left) and its value (right).
            layoutControl.Location = new Point(4, 4);
            layoutControl.Size = new Size(244, 700);
            layoutControl.Root = layoutControlGroupMain;
            layoutControlGroupMain.TextVisible = false;
            layoutControlGroupMain.Size = new Size(224, 690);
            Group(layoutControlGroup2, 0, 60, new[] { UN }, new Control[] { txtDescription });
            Group(layoutControlGroup1, 60, 216,
                new[] { emptySpaceItem21, emptySpaceItem13, emptySpaceItem1, emptySpaceItem2, emptySpaceItem14, emptySpaceItem3, emptySpaceItem22 },
                new Control[] { spnConductors, lkpConductorsMaterial, spnConductorDiameter, spnConductorArea, lkpConductorsTempInfo, spnConductorThickness, spnConductorResistance });
            Group(lcgScreen, 276, 190,
                new[] { emptySpaceItem15, emptySpaceItem4, emptySpaceItem5, emptySpaceItem16, emptySpaceItem6, null },
                new Control[] { lkpScreenMaterial, spnScreenDiameter, spnScreenArea, lkpScreenTempInfo, spnScreenThickness, null },
                clearScreenButton, calcScreenButton);
            Group(lcgArmor, 466, 190,
                new[] { emptySpaceItem17, emptySpaceItem10, emptySpaceItem11, emptySpaceItem18, emptySpaceItem12, null },
                new Control[] { lkpArmorMaterial, spnArmorDiameter, spnArmorArea, lkpArmorTempInfo, spnArmorThickness, null },
                clearArmorButton, calcArmorButton);
            CN.Location = new Point(0, 656);
            CN.Size = new Size(109, 26);
            CN.TextVisible = true;
            layoutControlGroupMain.Items.Add(CN);
            layoutControl.Controls.Add(chkPhaseDrawing);
            layoutControlGroupMain.Items.Add(new LayoutControlItem { Control = chkPhaseDrawing, Location = new Point(109, 656), Size = new Size(115, 26), TextVisible = false });

            // The picture, with the copy button above it (as in VK).
            copyButton.Location = new Point(256, 4);
            copyButton.Size = new Size(24, 24);
            copyButton.ToolTip = GDN.O(83318);
            copyButton.Click += CopyImage_Click;
            pnlPicture.BorderStyle = BorderStyle.Fixed3D;
            pnlPicture.Location = new Point(256, 34);
            pnlPicture.Size = new Size(475, 475);
            pbCover.BackColor = Color.White;
            pbCover.Location = new Point(0, 0);
            pbCover.Size = new Size(425, 425);
            pnlPicture.Controls.Add(pbCover);

            // The accept button.
            acceptButton.Location = new Point(4, 4);
            acceptButton.Size = new Size(80, 23);
            acceptButton.Text = GDN.O(4748);
            acceptButton.Click += Accept_Click;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 32;
            pnlButtons.Controls.Add(acceptButton);

            ClientSize = new Size(744, 742);
            Controls.Add(layoutControl);
            Controls.Add(copyButton);
            Controls.Add(pnlPicture);
            Controls.Add(pnlButtons);
            StartPosition = FormStartPosition.CenterParent;
            Load += Form_Load;
            CloseFunction += Form_CloseFunction;
            ResumeLayout(false);
        }

        /// <summary>
        /// Places a group at y in the root: one row of 26 per label and value; a row with no label
        /// holds the two buttons given (clear, calculate).
        /// </summary>
        private void Group(LayoutControlGroup group, int y, int height, EmptySpaceItem[] labels, Control[] values, SimpleButton left = null, SimpleButton right = null)
        {
            group.Location = new Point(0, y);
            group.Size = new Size(224, height);
            for (int i = 0; i < values.Length; i++)
            {
                var row = new Point(0, 26 * i);
                if (labels[i] == null)
                {
                    foreach (var (button, x, width) in new[] { (left, 0, 100), (right, 100, 108) })
                    {
                        layoutControl.Controls.Add(button);
                        group.Items.Add(new LayoutControlItem { Control = button, Location = new Point(x, row.Y), Size = new Size(width, 26), TextVisible = false });
                    }
                    continue;
                }
                labels[i].Location = row;
                labels[i].Size = new Size(100, 26);
                labels[i].TextVisible = true;
                group.Items.Add(labels[i]);
                layoutControl.Controls.Add(values[i]);
                group.Items.Add(new LayoutControlItem { Control = values[i], Location = new Point(100, row.Y), Size = new Size(108, 26), TextVisible = false });
            }
            layoutControlGroupMain.Items.Add(group);
        }
    }
}
