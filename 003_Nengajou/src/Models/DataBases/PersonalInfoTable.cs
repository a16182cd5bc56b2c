/*
 * Holds the XML element names for personal records: the root dataset element, the per-row table
 * element and one element name per column. The root name is the same "INFO" used by
 * GroupInfoTable, so the two kinds of file are told apart only by their file paths.
 */
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.DataBases
{
  public class PersonalInfoTable
  {
    public PersonalInfoTable() { }
    public static readonly string DataSetName = "INFO";
    public static readonly string DataTableName = "PERSON";
    
    //columns
    public static readonly string Id = "ID";
    public static readonly string Enable = "ENABLE";
    /// <summary>
    /// UpdateMyPersonalDataSourceObserver writes the PRIM and SECO columns right after GROUP_KEY,
    /// so the element order in a written row differs from the order declared here.
    /// </summary>
    public static readonly string PNoPre1 = "PRIM1";
    public static readonly string PNoPre2 = "PRIM2";
    public static readonly string PNoPre3 = "PRIM3";
    public static readonly string PNoPost1 = "SECO1";
    public static readonly string PNoPost2 = "SECO2";
    public static readonly string PNoPost3 = "SECO3";
    public static readonly string PNoPost4 = "SECO4";
    public static readonly string GroupKey = "GROUP_KEY";
    public static readonly string Address1 = "ADDRESS1";
    public static readonly string Address2 = "ADDRESS2";
    public static readonly string Address3 = "ADDRESS3";
    public static readonly string Name1 = "NAME1";
    public static readonly string Name2 = "NAME2";
    public static readonly string Name3 = "NAME3";
    public static readonly string Name4 = "NAME4";
    public static readonly string NPF1 = "NPF1";
    public static readonly string NPF2 = "NPF2";
    public static readonly string NPF3 = "NPF3";
    public static readonly string NPF4 = "NPF4";
    public static readonly string Tel =  "TEL";
    public static readonly string SenderKey =  "SENDER_KEY";
    public static readonly string ReseiverLayoutKey =  "RLAYOUT_KEY";


  }
}
