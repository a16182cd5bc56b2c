/*
 * View model for entering a year. The constructor gets a year model from ContentModelFactory and
 * points that model's command delegates at canExecute and execute. execute hands the model to an
 * UpdateYearDataSourceObserver through a GetYearInfoSubject, then runs the primary menu's year
 * action.
 */
using Galdelin.Framework.Commands;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;

namespace Galdelin.Nengajou.ViewModels
{
  public class YearInputViewModel : AViewModel
  {
    //操作用内容
    private IContentModel YearContentInfo_ = null;
    /// <summary>
    /// Assigning a new model does not rewire its delegates. canExecute throws
    /// NullReferenceException if the new value is not a YearInfoContentModel.
    /// </summary>
    public IContentModel YearContentInfo
    {
      get { return YearContentInfo_;  }
      set { YearContentInfo_ = value; }
    }

    public YearInputViewModel()
    {
      YearContentInfo_ = ContentModelFactory.createYearContentModel();
      ( YearContentInfo_ as YearInfoContentModel ).canExeDelegate_ = canExecute;
      ( YearContentInfo_ as YearInfoContentModel ).exeDelegate_ = execute;
    }

    public bool canExecute()
    {
      int year = 0;
      if ( string.IsNullOrEmpty( ( YearContentInfo as YearInfoContentModel ).Value ) ) return false;
      if ( !int.TryParse( ( YearContentInfo as YearInfoContentModel ).Value, out year ) ) return false;
      // Only integers strictly between 2000 and 3000 pass. "2000" and "3000" fail, "2001" and
      // "2999" pass, and "abc" fails at TryParse before either int.Parse call can throw.
      if ( int.Parse( ( YearContentInfo as YearInfoContentModel ).Value )  <= 2000 ) return false;
      if ( int.Parse( ( YearContentInfo as YearInfoContentModel ).Value )  >= 3000) return false;
      return true;
    }
    
    protected void execute()
    {
      try
      {
        GetYearInfoSubject subject = new GetYearInfoSubject();
        UpdateYearDataSourceObserver observer = new UpdateYearDataSourceObserver();
        // The key is the runtime type name, so a YearInfoContentModel is stored under
        // "YearInfoContentModel".
        subject.models.Add( YearContentInfo.GetType().Name, YearContentInfo );
        subject.addObserver( observer );
        // If doMyRole throws, the menu refresh below is skipped and the error is only printed.
        subject.doMyRole();

        PrimaryMenuViewModel viewModel = ( ViewModelManager.getInstance()["PrimaryMenuViewModel"] as PrimaryMenuViewModel );
        viewModel.onYearMenuClicked();
      }
      catch( System.Exception a_e )
      {
        System.Console.WriteLine( a_e.ToString() );
      }
    }
  }
}
