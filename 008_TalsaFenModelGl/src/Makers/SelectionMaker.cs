/*
 * Defines makers that act on the selection when they terminate instead of creating an entity.
 * SelectionMaker.Terminate calls the overridable SelectAction, redraws the model and returns null.
 * SelectAll selects every entity. SelectByBox and SelectByPolygon only switch the input action
 * mode to a box or polygon pick, which takes just the enclosed entities when enclosed is set.
 */
namespace TalsaFen.ModelGl.Makers

{
    using devDept.Geometry;



    public class SelectionMaker : Maker

    {
        // Runs on top of the maker that asks for the selection (MakerController.Start_Maker), so
        // it is an insert maker and does not repeat.
        public SelectionMaker() : base(false, true, false) { }


        /// <summary>
        /// Returns null so the maker produces no entity of its own.
        /// </summary>
        public override devDept.Eyeshot.Entities.Entity Terminate(ModelDesign md, EntityProperties p, devDept.Eyeshot.Entities.Entity e)

        {

            SelectAction(md);

            md.Invalidate();



            return null;

        }

        /// <summary>
        /// Does nothing here; each subclass supplies the selection step.
        /// </summary>
        public virtual void SelectAction(ModelDesign md)

        {

            

        }

    }



    public class SelectAll : SelectionMaker

    {



        public SelectAll() : base ()

        {

        }



        public override void SelectAction(ModelDesign md)

        {

            md.Entities.SelectAll();

        }



    }

    public class SelectByBox : SelectionMaker

    {

        private bool enclosed;



        public SelectByBox(bool enclosed = false) : base()

        {

            this.enclosed = enclosed;

        }



        public override void SelectAction(ModelDesign md)

        {

            // The box pick itself happens later through this action mode; the enclosed variant
            // takes only entities lying wholly inside the box.
            md.Maker.Input.ActionMode = enclosed ? devDept.Eyeshot.actionType.SelectionBoxEnclosed : devDept.Eyeshot.actionType.SelectionBox;

        }

    }

    public class SelectByPolygon : SelectionMaker

    {

        private bool enclosed;

        public SelectByPolygon( bool enclosed = false) : base()

        {

            this.enclosed = enclosed;

        }



        public override void SelectAction(ModelDesign md)

        {

            md.Maker.Input.ActionMode = enclosed ? devDept.Eyeshot.actionType.SelectionPolygonEnclosed : devDept.Eyeshot.actionType.SelectionPolygon;

        }

    }

}
