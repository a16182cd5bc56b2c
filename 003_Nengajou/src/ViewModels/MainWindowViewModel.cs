/*
 * Prepares the application at startup in two steps. First it ensures the data directories and the
 * table files exist. Then it registers every view with its view model in ViewModelManager. Some
 * views come from controls already inside the main window, while the rest are created fresh. Later
 * lookups through ViewModelManager, such as the observers' fetch of the primary list view, depend
 * on initViewModel having run.
 */
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Views;

namespace Galdelin.Nengajou.ViewModels
{
    /// <summary>
    /// メインウィンドウのビューモデルです。
    /// 他、メインエリア(メニュー)、プライマリエリア(メニュー)、
    /// </summary>
    public class MainWindowViewModel : AViewModel
    {
        /// <summary>
        /// アプリケーションデータソースを初期化します。
        /// </summary>
        public void initAppDataSourceSetting()
        {
            // Directories are ensured before any table file, so table paths that lie inside them
            // have a parent folder.
            Models.DataBases.TableFactory.checkExistAndCreateDirectory(FilePathDataBase.getInfoDirectory());
            Models.DataBases.TableFactory.checkExistAndCreateDirectory(FilePathDataBase.getLayoutInfoDirectory());
            Models.DataBases.TableFactory.checkExistAndCreateDirectory(FilePathDataBase.getPrintLayoutDirectory());
            Models.DataBases.TableFactory.checkExistAndCreateDirectory(FilePathDataBase.getIllustDirectoryPath());

            // Each table path is paired with the TableFactory method, passed as a delegate, that
            // builds that particular table.
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getGroupFilePath(), Models.DataBases.TableFactory.createGroupInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getYearFilePath(), Models.DataBases.TableFactory.createYearInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getFontFamilyFilePath(), Models.DataBases.TableFactory.createFontFamilyInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getMyPersonalFilePath(), Models.DataBases.TableFactory.createMyPersonalInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getReseiverLayoutFilePath(), Models.DataBases.TableFactory.createReseiverLayoutInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getIllustLayoutFilePath(), Models.DataBases.TableFactory.createIllustLayoutInfoTable);
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getOtherPersonalFilePath(), Models.DataBases.TableFactory.createOtherPersonalInfoTable);

            //イラストデフォルトデータ(切手も)
            Models.DataBases.TableFactory.checkExistAndCreateTable(FilePathDataBase.getIllustFileFilePath(), Models.DataBases.TableFactory.createDefaultIllust);

        }

        /// <summary>
        /// ビューに　対応するビューモデルへの参照を結び付けます。
        /// </summary>
        public void initViewModel()
        {
            // The cast requires View to be an assigned Window1. The first four registrations reuse
            // controls that already exist inside that window.
            var view = (Window1)this.View;
            ViewModelManager.addViewModel(view.MainAreaBaseV, new MainAreaBaseViewModel());
            ViewModelManager.addViewModel(view.MainMenuV, new MainMenuViewModel());
            ViewModelManager.addViewModel(view.PrimaryAreaBaseV, new PrimaryAreaBaseViewModel());
            ViewModelManager.addViewModel(view.PrimaryMenuV, new PrimaryMenuViewModel());

            // The remaining views are created here, one new instance per view, rather than taken
            // from the window.
            ViewModelManager.addViewModel(new GroupInputView(), new GroupInputViewModel());
            ViewModelManager.addViewModel(new YearInputView(), new YearInputViewModel());
            ViewModelManager.addViewModel(new FontFamilyInputView(), new FontFamilyInputViewModel());
            ViewModelManager.addViewModel(new MyPersonalInputView(), new MyPersonalInputViewModel());
            ViewModelManager.addViewModel(new OtherPersonalInputView(), new OtherPersonalInputViewModel());

            ViewModelManager.addViewModel(new ReseiverLayoutView(), new ReseiverLayoutViewModel());

            ViewModelManager.addViewModel(new IllustLayoutView(), new IllustLayoutViewModel());

            // The observers that rebind listBox1 look up "PrimaryListViewModel" and cast its View
            // to PrimaryListView, so they need this registration.
            ViewModelManager.addViewModel(new PrimaryListView(), new PrimaryListViewModel());
            ViewModelManager.addViewModel(new LayoutListView(), new LayoutListViewModel());
            
        }


    }
}
