using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Models.InnerCanvasStateModels;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Nengajou.Views;

namespace Galdelin.Nengajou
{
  /// <summary>
  /// App.xaml の相互作用ロジック
  /// </summary>
  public partial class App : System.Windows.Application
  {
  }
}
