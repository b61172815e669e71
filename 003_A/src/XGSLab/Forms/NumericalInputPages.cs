using System;
using System.Collections.Generic;
using System.Data.Entity;
using A;
using DevExpress.XtraEditors;
using XGSLabData.db;

namespace XGSLab.Forms
{
    /// <summary>
    /// A page of the numerical input form: a grid over one table of the open project.
    /// </summary>
    public abstract class NumericalInputPage<T> : BaseGridForm where T : class
    {
        protected NumericalInputPage(IApplication app)
            : base(app)
        {
        }

        /// <summary>The page's table in the project's context.</summary>
        protected abstract DbSet<T> Table(GsDataEntities ctx);

        /// <summary>Loads the page's table from the project and shows it; without a project the grid is emptied.</summary>
        public override void ReloadData()
        {
            var ctx = App?.Project?.ctx;
            if (ctx == null)
            {
                dsData.DataSource = null;
                return;
            }
            var table = Table(ctx);
            table.Load();
            dsData.DataSource = table.Local.ToBindingList();
        }

        /// <summary>Reloads the rows when asked to (or when nothing is shown yet), else shows the rows held again.</summary>
        public void ReloadData(bool reload)
        {
            if (reload || dsData.DataSource == null)
                ReloadData();
            else
                RefreshData(null);
        }

        public override void RefreshData(NavigatorButtonClickEventArgs e)
        {
            if (dsData.DataSource == null)
                ReloadData();
            base.RefreshData(e);
        }

        /// <summary>Tells the grid that the rows of its source changed.</summary>
        public void RefreshDataSource()
        {
            dsData.ResetBindings(false);
            gcData.RefreshDataSource();
        }

        /// <summary>Ends the edit of the current row and saves the project's changes.</summary>
        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            base.SaveRecord(e);
            App?.Project?.ctx?.SaveChanges();
        }
    }

    public class ConductorsForm : NumericalInputPage<XGSLabData.db.Conductors>
    {
        public ConductorsForm(IApplication app) : base(app)
        {
            gvData.FocusedRowChanged += (s, e) =>
            {
                if (gvData.GetFocusedRow() is XGSLabData.db.Conductors conductor)
                    OnFocusConductors?.Invoke(this, new List<int> { conductor.ID });
            };
        }

        /// <summary>Raised with the IDs of the conductors the user moved to.</summary>
        public event ListEventHandler<int> OnFocusConductors;

        /// <summary>Raised after the conductors were saved.</summary>
        public event EventHandler OnNotifyChanges;

        public override void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            base.SaveRecord(e);
            OnNotifyChanges?.Invoke(this, EventArgs.Empty);
        }
        protected override DbSet<XGSLabData.db.Conductors> Table(GsDataEntities ctx) => ctx.Conductors;

        /// <summary>Reads the conductors from the project again.</summary>
        public void RefreshConductors() => ReloadData();

        /// <summary>Reads the conductors again after the project's data changed elsewhere (soil, status).</summary>
        public void ZN() => ReloadData();
    }

    public class SegmentsForm : NumericalInputPage<XGSLabData.db.Segments>
    {
        public SegmentsForm(IApplication app) : base(app) { }
        protected override DbSet<XGSLabData.db.Segments> Table(GsDataEntities ctx) => ctx.Segments;
    }

    public class ConnectionsForm : NumericalInputPage<XGSLabData.db.Connections>
    {
        public ConnectionsForm(IApplication app) : base(app) { }
        protected override DbSet<XGSLabData.db.Connections> Table(GsDataEntities ctx) => ctx.Connections;
    }

    public class BackgroundForm : NumericalInputPage<XGSLabData.db.Background>
    {
        public BackgroundForm(IApplication app) : base(app) { }
        protected override DbSet<XGSLabData.db.Background> Table(GsDataEntities ctx) => ctx.Background;
    }

    public class CadEntitiesForm : NumericalInputPage<XGSLabData.db.CadEntities>
    {
        public CadEntitiesForm(IApplication app) : base(app) { }
        protected override DbSet<XGSLabData.db.CadEntities> Table(GsDataEntities ctx) => ctx.CadEntities;
    }

    public class CondSymbolsForm : NumericalInputPage<XGSLabData.db.ConductorSymbols>
    {
        public CondSymbolsForm(IApplication app) : base(app) { }
        protected override DbSet<XGSLabData.db.ConductorSymbols> Table(GsDataEntities ctx) => ctx.ConductorSymbols;
    }
}
