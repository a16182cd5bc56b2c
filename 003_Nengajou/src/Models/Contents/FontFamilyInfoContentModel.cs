/*
 * A bindable model with an identifier string, an enable flag and a font family name. Each setter
 * stores the value and then raises a change notification.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents
{
  public class FontFamilyInfoContentModel : CommandBindableModel, IContentModel
  {

    private string Id_;
    public string Id
    {
      get { return Id_; }
      set
      {
        Id_ = value;
        // The notification fires on every assignment, even when the value is unchanged, and the
        // name string must match the property name for bindings to update.
        OnPropertyChanged( "Id" );
      }
    }

    private bool Enable_;
    public bool Enable
    {
      get { return Enable_; }
      set
      {
        Enable_ = value;
        OnPropertyChanged( "Enable" );
      }
    }

    private string FontFamilyName_;
    public string FontFamilyName
    {
      get { return FontFamilyName_; }
      set
      {
        FontFamilyName_ = value;
        OnPropertyChanged( "FontFamilyName" );
      }
    }
  }
}
