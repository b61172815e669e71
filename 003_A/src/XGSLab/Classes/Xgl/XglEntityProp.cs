/*
 * Presents a CAD Entity in a property grid with a read-only ID, IdCad and layer name. The two ID
 * values come only from entities that implement IXglEntity; any other entity shows 0 for both.
 */
using A;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Classes.Graphics3D;
using PRIROBEXLibrary.Ext;
using System;
using System.ComponentModel;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XglCadLibrary.Entities;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglEntityProp : XglProp, XBN
    {
        private Entity _entity;

        public XglEntityProp()
        {

        }

        /// <summary>
        /// Runs the parameterless base constructor, so no context or translator is set and the
        /// metric flag stays true.
        /// </summary>
        public XglEntityProp(Entity entity)
        {
            _entity = entity;
        }

        /// <summary>
        /// A null entity also fails the is test and gives 0, but LayerName reads the entity
        /// directly and needs it to be non-null.
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("General")]
        [DisplayName("ID"), Description("Identity")]
        [DevExpress.XtraReports.UserDesigner.PropertyOrder(1)]
        public int ID { get => _entity is IXglEntity ? (_entity as IXglEntity).ID : 0; }

        [DevExpress.XtraReports.UserDesigner.PropertyOrder(2)]
        [Browsable(true), Category("General"), ReadOnly(true)]
        [DisplayName("IdCad"), Description("IdCad")]
        public int IdCad { get => _entity is IXglEntity ? (_entity as IXglEntity).SourceID : 0; }


        [DevExpress.XtraReports.UserDesigner.PropertyOrder(5)]
        [Category("General")]
        [DisplayName("LayerName"), Description("LayerName")]
        [Browsable(true), ReadOnly(true)]
        public string LayerName { get => _entity.LayerName; }
    }
}
