/*
 * Holds the XML element names for the group file: the root dataset element, the per-row table
 * element and one element per column.
 */
using Galdelin.Framework.Models;
using Galdelin.Nengajou.Models.Contents;

namespace Galdelin.Nengajou.Models.DataBases
{
  public class GroupInfoTable
  {
    public GroupInfoTable() { }
    public static readonly string DataSetName = "INFO";
    public static readonly string DataTableName = "GROUP";

    public static readonly string Id = "ID";
    public static readonly string Enable = "ENABLE";
    public static readonly string Name = "NAME";
  }
}
