/*
 * A subclass of ContentModelList that adds no members and overrides nothing, so all of its
 * behavior comes from the base class.
 */
using Galdelin.Nengajou.ObserverPattern;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.Models.DataBases;
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents
{
  public class YearContentModelList : ContentModelList
  {
  }
}
