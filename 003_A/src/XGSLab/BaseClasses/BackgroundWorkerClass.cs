/*
 * Runs a BackgroundWorker as a task that tracks a status, calls optional start and end callbacks,
 * passes progress to the base class and shows a localized end message on the main form. Run clears
 * earlier messages, creates and wires the worker once, can show the worker form, and starts the
 * worker only when it is idle. The DoWork handler sets Started and calls OnStart on the worker
 * thread. The completion handler picks a message for cancel, error or success, returns the status
 * to Standby, writes the message and then calls OnTerminated.
 */
using System;

using System.ComponentModel;


namespace XGSLab.BaseClasses
{
	public class BackgroundWorkerClass:ProgressWorkerBase, IBackgroundTask
	{
		private XGSLabGlobals.Enums.BckgroundWrkStatus _bgWrkStatus;

    
    private BackgroundWorker _bckWorker;

    
    private EventHandler _onStart;
    private EventHandler _onTerminated;

    

    public BackgroundWorkerClass(IModuleSettings moduleSettings):base(moduleSettings)
    {
      bckWorkerInit();
      
    }
    public XGSLabGlobals.Enums.BckgroundWrkStatus Status
    {
      get
      {
        return _bgWrkStatus;
      }
      set
      {
        _bgWrkStatus = value;
      }
    }

    public BackgroundWorker BckWorker
    {
      get
      {
        return _bckWorker;
      }
      set
      {
        _bckWorker = value;
      }
    }
    public EventHandler OnStart
    {
      get
      {
        return _onStart;
      }
      set
      {
        _onStart = value;
      }
    }
    public EventHandler OnTerminated
    {
      get
      {
        return _onTerminated;
      }
      set
      {
        _onTerminated = value;
      }
    }
    /// <summary>
    /// Returns early when a worker already exists, so repeated Run calls reuse one worker and never
    /// attach the three handlers twice.
    /// </summary>
    private void bckWorkerInit()
    {
      if (BckWorker != null)
        return;
      BckWorker = new BackgroundWorker();

        
      // Both flags must be true, or ReportProgress and CancelAsync on this worker throw
      // InvalidOperationException.
      BckWorker.WorkerReportsProgress = true;
 
      BckWorker.WorkerSupportsCancellation = true;


      BckWorker.DoWork +=
               new DoWorkEventHandler(backgroundWorker1_DoWork);

      BckWorker.ProgressChanged +=
              new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);

      BckWorker.RunWorkerCompleted +=
              new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);

    }

    

    /// <summary>
    /// Runs on a thread-pool thread, so OnStart subscribers must not touch UI controls directly;
    /// overrides that call the base still set Started first.
    /// </summary>
    protected virtual void backgroundWorker1_DoWork(object sender,
           DoWorkEventArgs e)
    {


      Status = XGSLabGlobals.Enums.BckgroundWrkStatus.Started;
      if (OnStart != null)
      {
        OnStart(this, new EventArgs());
      }



    }
    /// <summary>
    /// Checks cancellation before error, so a cancelled run reports "Cancelled by user" even if an
    /// error is also set; either case also adds an entry to Messages.
    /// </summary>
    protected virtual void backgroundWorker1_RunWorkerCompleted(object sender,
        RunWorkerCompletedEventArgs e)
    {
      Status = XGSLabGlobals.Enums.BckgroundWrkStatus.Completed;

      string mesg;

      if (e.Cancelled)
      {
        Messages.Add(MessageFactory.Create("Cancelled by user", "Cancelled"));
        mesg = ((ModuleSettings)_moduleSettings).Loc_MsgStrings.GetLabel("Cancelled by user !");
      }
      else if (e.Error != null)
      {
        Messages.Add(MessageFactory.Create(e.Error.Message, "Cancelled"));
        mesg = ((ModuleSettings)_moduleSettings).Loc_MsgStrings.GetLabel("Error in Calculation !");
      }
      else
      {
        mesg = ((ModuleSettings)_moduleSettings).Loc_MsgStrings.GetLabel("Done !!");
        Console.WriteLine(DateTime.Now.ToLongTimeString()+" > Problem with Event Handler - please check");

      }
      // Standby is set before OnTerminated fires, so callbacks already see the worker as idle and
      // can call Run again.
      Status = XGSLabGlobals.Enums.BckgroundWrkStatus.Standby;
      WriteTerminationMessage(mesg);

      //Long Running Operation completed
      if (_onTerminated != null)
        _onTerminated(this, new EventArgs());
      
    }

    protected virtual void backgroundWorker1_ProgressChanged(object sender,
               ProgressChangedEventArgs e)
    {
      try
      {
        // Treats the reported percentage as the current value against a maximum of 100, for
        // example ReportProgress(40) gives 40 of 100.
        this.SetProgress(100, e.ProgressPercentage, "");
        
      }
       catch(Exception)
      {
      }
    }

    /// <summary>
    /// If the worker is still busy, the call only clears Messages and may open the form; it does
    /// not queue a second run.
    /// </summary>
    public void Run(bool displayForm)
    {
      Messages.Clear();
      bckWorkerInit();
      if(displayForm)
        CreateWorkerForm();
      if (BckWorker != null)
      {
        if(!_bckWorker.IsBusy)
         _bckWorker.RunWorkerAsync();
      }
    }
    /// <summary>
    /// When no main form instance exists, the status is still reset but the message is dropped.
    /// </summary>
    protected void WriteTerminationMessage(string msg)
    {
      Status = XGSLabGlobals.Enums.BckgroundWrkStatus.Standby;
      MainForm mainForm = MainForm.MyForm;
      if (mainForm == null)
        return;
      mainForm.DisplayMessage(msg);
    }

    private void backgroundWorker1_OnTerminate(object sender, EventArgs e)
    {
      Status = XGSLabGlobals.Enums.BckgroundWrkStatus.Standby;
    }

  }
}
