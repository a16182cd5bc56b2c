/*
 * Turns the print info entries gathered by a GetReseiverLayoutInfoForPrintoutSubject into one
 * print layout XML file. doMyRole first indexes the subject's layout elements by their ID. For
 * each entry it then builds a record holding the person's ID and layout ID.
 * createAndAddLabelElement adds to that record a copy of each label of the chosen layout, with a
 * VALUE taken from the entry. The finished document is written, indented and in UTF-8, to the path
 * given by FilePathDataBase, and any error is printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Galdelin.Framework;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    public class CreateReseiverLayoutForPrintObserver: IObserver
    {
        /// <summary>
        /// aSubject must be a GetReseiverLayoutInfoForPrintoutSubject, because the as cast yields
        /// null for any other subject and the next member access then throws.
        /// </summary>
        public void doMyRole(ASubject aSubject) {
            try
            {
                GetReseiverLayoutInfoForPrintoutSubject subj;

                subj = aSubject as GetReseiverLayoutInfoForPrintoutSubject;
                // The list is typed as IContentModel, but the loop below casts each item to
                // PrintReseiverLayoutInfoContentModel, so an entry of any other kind throws
                // InvalidCastException.
                var infoList = subj.models["infoList"] as List<IContentModel>;

                // Keys are the text of each layout element's ID child. Add throws on a duplicate
                // ID, and a layout element without an ID child makes .Value throw.
                var reseiverLayoutEleDic = new Dictionary<string, XElement>();
                foreach (var ele in subj.reseiverLayoutElements) {
                    reseiverLayoutEleDic.Add(ele.Element(ReseiverLayoutInfoTable.Id).Value, ele);
                }

                XDocument doc = new XDocument();
                XElement rootElement;
                // One PRINT_LAYOUT root holds one PRINT_RESEIVER_LAYOUT record per entry, in the
                // list's order; an empty list gives a file with only the empty root.
                rootElement = new XElement(ReseiverLayoutInfoTable.PrintDataSetName);

                foreach (PrintReseiverLayoutInfoContentModel data in infoList) { 
                    //年賀状作成情報からPrintレイアウト情報ドキュメント内で使用するデータのみを取り出し、
                    //それをELEMENTにする。
                    XElement dataEle;
                    // For an entry with ReseiverId 12 and ReseiverLayoutId A1, the record starts
                    // as PID 12 and RLID A1, and the label copies are appended after those two
                    // children.
                    dataEle = new XElement(ReseiverLayoutInfoTable.PrintDataTableName,
                        new XElement(ReseiverLayoutInfoTable.PrintPersonalId, data.ReseiverId),
                        new XElement(ReseiverLayoutInfoTable.PrintReseiverLayoutId, data.ReseiverLayoutId));

                    //ValueにはPrintレイアウト情報ドキュメント内で使用するデータを入れ込む。
                    var LayoutXElement = reseiverLayoutEleDic[data.ReseiverLayoutId];
                    // The dictionary lookup above throws KeyNotFoundException when an entry names
                    // a layout ID that the subject does not hold. Each LBL child of the layout, in
                    // document order, becomes one LBL in the record.
                    foreach (var labelElement in LayoutXElement.Elements(ReseiverLayoutInfoTable.label)) {
                        createAndAddLabelElement(labelElement, dataEle, data);
                    }

                    rootElement.Add(dataEle);
                }

                doc.Add(rootElement);

                // XmlTextWriter creates the file or overwrites it. The using block closes the file
                // even when WriteTo fails.
                using (XmlTextWriter xmltw = new XmlTextWriter(FilePathDataBase.getPrintoutReseiverLayoutFilePath(), System.Text.Encoding.UTF8))
                {
                    xmltw.Formatting = Formatting.Indented;
                    doc.WriteTo(xmltw);
                }

                doc = null;
            }
            catch (Exception e) {
                // The exception is logged and then rethrown with throw, which keeps its stack
                // trace, so the caller still receives the failure.
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Appends to layoutElem a new LBL that keeps the source label's NAME, font, position and
        /// size children and adds a VALUE chosen by that NAME from info. A source label without a
        /// NAME child makes .Value throw.
        /// </summary>
        protected void createAndAddLabelElement(XElement labelElem, XElement layoutElem, PrintReseiverLayoutInfoContentModel info) { 
            //labelElemはReseiverLayoutInfoTable.labelの要素
            // <LBL>
			//	    <NAME>LBL_NP_FRGN</NAME><F_SIZE>8</F_SIZE>
			//		<F_FAMILY>hiraginosansw6,meiryo</F_FAMILY><F_COLOR>#ff996666</F_COLOR>
			//		<X>170</X><Y>168</Y>
			//		<WIDTH>128</WIDTH><HEIGHT>16</HEIGHT>
			// </LBL>
            //ここではLABEL要素内部にVALUE要素を作成して、layoutElemに追加する。

            //<LBLのNAME要素>の値(次元1)
            string lblName = labelElem.Element(ReseiverLayoutInfoTable.label_Name).Value;
            //PrintReseiverLayoutInfoContentModel.ReseiverAddressを次元1に分解して<VALUEにセットする文字列>を作る(次元2)
            XElement valueEle;
            // Names are matched exactly and case-sensitively. LBL_R_ names pick receiver fields
            // and LBL_S_ names pick sender fields, and the SECO names read the Post fields. For
            // example, a label named LBL_R_NAME2 gets a VALUE holding info.ReseiverName2.
            if (lblName.Equals("LBL_R_PRIM1"))
            {
                // If the chosen field is null, XElement ignores the null content and the VALUE
                // element is written empty.
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPrim1);
            }
            else if (lblName.Equals("LBL_R_PRIM2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPrim2);
            }
            else if (lblName.Equals("LBL_R_PRIM3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPrim3);
            }
            else if (lblName.Equals("LBL_R_SECO1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPost1);
            }
            else if (lblName.Equals("LBL_R_SECO2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPost2);
            }
            else if (lblName.Equals("LBL_R_SECO3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPost3);
            }
            else if (lblName.Equals("LBL_R_SECO4"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverPost4);
            }
            else if (lblName.Equals("LBL_R_ADDR1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverAddress1);
            }
            else if (lblName.Equals("LBL_R_ADDR2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverAddress2);
            }
            else if (lblName.Equals("LBL_R_ADDR3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverAddress3);
            }
            else if (lblName.Equals("LBL_R_NAME1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverName1);
            }
            else if (lblName.Equals("LBL_R_NAME2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverName2);
            }
            else if (lblName.Equals("LBL_R_NAME3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverName3);
            }
            else if (lblName.Equals("LBL_R_NAME4"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverName4);
            }
            else if (lblName.Equals("LBL_R_NPF1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverNPF1);
            }
            else if (lblName.Equals("LBL_R_NPF2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverNPF2);
            }
            else if (lblName.Equals("LBL_R_NPF3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverNPF3);
            }
            else if (lblName.Equals("LBL_R_NPF4"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.ReseiverNPF4);
            }
            else if (lblName.Equals("LBL_S_PRIM1"))
            {
                // The sender branches follow the receiver pattern, except that LBL_S_TEL has no
                // receiver counterpart.
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPrim1);
            }
            else if (lblName.Equals("LBL_S_PRIM2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPrim2);
            }
            else if (lblName.Equals("LBL_S_PRIM3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPrim3);
            }
            else if (lblName.Equals("LBL_S_SECO1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPost1);
            }
            else if (lblName.Equals("LBL_S_SECO2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPost2);
            }
            else if (lblName.Equals("LBL_S_SECO3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPost3);
            }
            else if (lblName.Equals("LBL_S_SECO4"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderPost4);
            }
            else if (lblName.Equals("LBL_S_ADDR1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderAddress1);
            }
            else if (lblName.Equals("LBL_S_ADDR2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderAddress2);
            }
            else if (lblName.Equals("LBL_S_ADDR3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderAddress3);
            }
            else if (lblName.Equals("LBL_S_NAME1"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderName1);
            }
            else if (lblName.Equals("LBL_S_NAME2"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderName2);
            }
            else if (lblName.Equals("LBL_S_NAME3"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderName3);
            }
            else if (lblName.Equals("LBL_S_NAME4"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderName4);
            }
            else if (lblName.Equals("LBL_S_TEL"))
            {
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, info.SenderTel);
            }
            else {
                // Any name not listed, such as the LBL_NP_FRGN in the sample above, gets this
                // error message as its VALUE, and the method does not fail.
                valueEle = new XElement(ReseiverLayoutInfoTable.label_Value, "データに異常があります！");
            }

            // Children are added in a fixed order, with NAME first and VALUE last, whatever their
            // order in the source. Element returns null for a missing child, and XElement skips
            // null content, so a missing font or position field is simply left out. The source
            // children already have a parent, so XElement adds copies of them and leaves the
            // layout document unchanged.
            layoutElem.Add(new XElement(ReseiverLayoutInfoTable.label,
                new XElement(ReseiverLayoutInfoTable.label_Name, lblName),
                labelElem.Element(ReseiverLayoutInfoTable.label_FontSize),
                labelElem.Element(ReseiverLayoutInfoTable.label_FontFamily),
                labelElem.Element(ReseiverLayoutInfoTable.label_FontColor),        
                labelElem.Element(ReseiverLayoutInfoTable.label_X),
                labelElem.Element(ReseiverLayoutInfoTable.label_Y), 
                labelElem.Element(ReseiverLayoutInfoTable.label_Width),
                labelElem.Element(ReseiverLayoutInfoTable.label_Height),
                valueEle));
        }
    }
}
