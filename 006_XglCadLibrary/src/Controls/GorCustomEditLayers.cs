/*
 * Provides a DevExpress popup-container editor whose closed box draws an Eyeshot Layer value as
 * two state icons, a color swatch and its name, cut short with "..." when too wide. The repository
 * item and the edit control both call RegisterCustomEditLayers from their static constructors,
 * which ties the edit, repository item, view info and painter together under one editor name.
 * CustomEditLayersPainter does all the drawing in DrawText. A popup form is built only when the
 * repository item has a PopupControl.
 */
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using devDept.Eyeshot.Entities;
using XglCadLibrary.Properties;
using devDept.Eyeshot;
using XglCadLibrary.Controls;
using DevExpress.Utils;
using devDept.Serialization;
using DevExpress.Utils.Extensions;

namespace XglCadLibrary.Controls
{
	[UserRepositoryItem("RegisterCustomEditLayers")]
	public class RepositoryItemCustomEditLayers : RepositoryItemPopupContainerEdit
	{
		public const string CustomEditName = "CustomEditLayers";

		/// <summary>
		/// Runs before the type is first used, so the editor is registered even when only the
		/// repository item is created.
		/// </summary>
		static RepositoryItemCustomEditLayers()
		{
			RegisterCustomEditLayers();
		}

		public RepositoryItemCustomEditLayers() : base()
		{
		}

		public override string EditorTypeName
		{
			// Must match the name passed to EditorClassInfo in RegisterCustomEditLayers, or the
			// registry cannot pair this item with its editor, view info and painter.
			get { return "CustomEditLayers"; }
		}

		public static void RegisterCustomEditLayers()
		{
			Image img = null;
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("CustomEditLayers",
				typeof(CustomEditLayers), typeof(RepositoryItemCustomEditLayers),
				typeof(CustomEditLayersViewInfo), new CustomEditLayersPainter(), true, img));
		}

		public override void Assign(RepositoryItem item)
		{
			// EndUpdate sits in finally so the update lock is released even if base.Assign throws.
			this.BeginUpdate();
			try
			{
				base.Assign(item);
			}
			finally
			{
				this.EndUpdate();
			}
		}
	}
}

namespace XglCadLibrary.Controls
{
	[System.ComponentModel.ToolboxItem(true)]
	public class CustomEditLayers : PopupContainerEdit
	{

		/// <summary>
		/// Repeats the repository item's registration, so creating the control first also registers
		/// the editor.
		/// </summary>
		static CustomEditLayers()
		{
			RepositoryItemCustomEditLayers.RegisterCustomEditLayers();
		}

		public CustomEditLayers() : base()
		{
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public new RepositoryItemCustomEditLayers Properties
		{
			// Yields null if the base properties object is a different repository item type.
			get { return base.Properties as RepositoryItemCustomEditLayers; }
		}

		public override string EditorTypeName
		{
			get { return "CustomEditLayers"; }
		}

		protected override PopupBaseForm CreatePopupForm()
		{
			// Without a PopupControl no popup form is created.
			if (Properties.PopupControl == null) return null;
			return new CustomEditLayersPopupForm(this);
		}
	}
}

namespace XglCadLibrary.Controls
{
	public class CustomEditLayersViewInfo : PopupContainerEditViewInfo
	{
		public CustomEditLayersViewInfo(RepositoryItem item) : base(item)
		{
		}
	}
}

namespace XglCadLibrary.Controls
{
	public class CustomEditLayersPainter : ButtonEditPainter
	{
		public CustomEditLayersPainter() : base()
		{
		}

		/// <summary>
		/// Draws only when EditValue is a Layer and never calls the base method, so any other value
		/// shows no text.
		/// </summary>
		protected override void DrawText(ControlGraphicsInfoArgs info)
		{
			CustomEditLayersViewInfo ei = info.ViewInfo as CustomEditLayersViewInfo;

			Layer el = ei?.EditValue as Layer;
			if (el != null)
			{
				const int wd = 60;

				const int _dh = 13;
				const int _dw = 13;
				const int space = 3;

				// Three 16-pixel slots with 3-pixel gaps, 57 pixels, are held back from the
				// content width when fitting the name.
				const int padding = (16 + space) * 3;

				Image tmeg = el.Visible ? Resources.Frozen_On16x16 : Resources.Frozen_Off16x16;
				info.Graphics.DrawImage(tmeg, info.Bounds.Location.X, info.Bounds.Location.Y + 2, tmeg.Width, tmeg.Height);

				tmeg = el.Locked ? Resources.Lock : Resources.UnLock;
				info.Graphics.DrawImage(tmeg, info.Bounds.Location.X + tmeg.Width + space, info.Bounds.Location.Y + 2, tmeg.Width, tmeg.Height);

				//레지어 색상
				info.Graphics.FillRectangle(new SolidBrush(el.Color), new RectangleF(info.Bounds.Location.X + space + (tmeg.Width + space) * 2, info.Bounds.Location.Y + (info.Bounds.Height - _dh) / 2 + 1, _dw - 2, _dh - 2));
				// The swatch is offset by the second icon's width: with 16-pixel icons it starts
				// at X+41 and is an 11 by 11 square centered vertically.
				info.Graphics.DrawRectangle(Pens.Gray, new Rectangle(info.Bounds.Location.X + space + (tmeg.Width + space) * 2, info.Bounds.Location.Y + (info.Bounds.Height - _dh) / 2 + 1, _dw - 2, _dh - 2));

				//레이어명
				Color foreColor = CommonSkins.GetSkin(info.ViewInfo.LookAndFeel).Colors["ControlText"];
				string PrintText = el.Name;
				SizeF txtSzF = info.Graphics.MeasureString(PrintText, ei.Appearance.Font);
				int txtSz = info.ViewInfo.ContentRect.Width - padding;

				// Removes one character per pass and re-measures with "..." added, so the
				// shortened name plus ellipsis fits the reserved width; a name that already fits
				// skips the loop.
				while (txtSzF.Width > txtSz && PrintText.Length > 0)
				{
					PrintText = PrintText.Substring(0, PrintText.Length - 1);
					txtSzF = info.Graphics.MeasureString(PrintText + "...", ei.Appearance.Font);
				}
				// Adds the ellipsis only when characters were removed.
				if (PrintText.Length < el.Name.Length) PrintText = PrintText + "...";

				using (SolidBrush drawBrush = new SolidBrush(foreColor))
				{
					// The name always starts 60 pixels in, whatever the icons' widths.
					info.Graphics.DrawString(PrintText, ei.Appearance.Font, drawBrush, new PointF(info.Bounds.Location.X + wd, info.Bounds.Location.Y + 2));
				}

			}
		}

	}
}

namespace XglCadLibrary.Controls
{
	public class CustomEditLayersPopupForm : PopupContainerForm
	{
		public CustomEditLayersPopupForm(CustomEditLayers ownerEdit) : base(ownerEdit)
		{
		}
	}
}
