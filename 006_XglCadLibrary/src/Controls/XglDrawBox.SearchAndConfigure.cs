/*
 * These callback helpers for the draw box have the shapes of Predicate and Action. They match
 * layers against Parameters.WorkLayer and entities against ng, and set entity visibility from
 * ShowInfos. They also register text styles, line types and blocks in CADFrame.Model and copy the
 * control's Units onto blocks.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using DevExpress.XtraEditors;


#pragma warning disable IDE0049

namespace XglCadLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        #region metodi di ricerca Layer
        bool LayerSearchPerName(Layer item)
        {
            // The name comparison is case-sensitive and exact, so a differently cased layer name
            // does not match.
            return item.Name == Parameters.WorkLayer;
        }
        #endregion

        #region metodi di ricerca Layer Entities
        bool EntitiesSearchPerLayerName(Entity item)
        {
            // Reads ng at call time, so ng must hold the wanted layer name before this is used as
            // a search.
            return item.LayerName == ng;
        }
        #endregion

        void ShowHiddenEntities(Entity item)
        {
            // Each entity passed in is shown when ShowInfos is true and hidden when it is false.
            item.Visible = Parameters.ShowInfos;
        }

        #region metodi di ricerca Layer Label
        bool LayerLabelSearchPerName(Layer item)
        {
            return item.Name == Parameters.WorkLayer;
        }
        #endregion

        #region metodi di configurazione
        void ConfigureDefaultStyle(TextStyle item)
        {
            // Only the style's name is passed, not the style object.
            CADFrame.Model.AddTextStyle(item.Name);
        }

        void ConfigureDefaultLineType(LineType item)
        {
            bool ret = CADFrame.Model.AddLineType(item);
        }

        void ConfigureBlockUnits(Block item)
        {
            item.Units = Units;
        }

        void AddBlock(Block item)
        {
            // Adds the result of Clone, not the item passed in.
            CADFrame.Model.Blocks.Add(item.Clone() as Block);
        }
        #endregion
    }
}
