/*
 * Holds the names for an XML data set and its POST table: the set is INFO, and the other constants
 * are column names, from ID and ENABLE through three PRIM, four SECO and two ADDRESS columns.
 */
using System;

namespace Galdelin.Nengajou.Models.DataBases
{
	public class PostInfoTable
	{
		public static readonly String DataSetName = "INFO";
		public static readonly String DataTableName  = "POST";
	
		public static readonly String Id   = "ID";
		public static readonly String Enable  = "ENABLE";
		public static readonly String Prim1 = "PRIM1";
		public static readonly String Prim2 = "PRIM2";
		public static readonly String Prim3 = "PRIM3";
		public static readonly String Seco1 = "SECO1";
		public static readonly String Seco2 = "SECO2";
		public static readonly String Seco3 = "SECO3";
		public static readonly String Seco4 = "SECO4";
		public static readonly String Address1 = "ADDRESS1";
		public static readonly String Address2 = "ADDRESS2";


		public PostInfoTable(){}
	}
}
