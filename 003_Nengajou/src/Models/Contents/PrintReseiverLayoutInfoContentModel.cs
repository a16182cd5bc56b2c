/*
 * Holds one print layout record as plain strings. It has a recipient block of Id, three Prim
 * parts, four Post parts, three address lines, four name parts and four NPF parts, followed by
 * GroupId, SenderId and ReseiverLayoutId. A sender block repeats the Prim, Post, address and name
 * shapes and adds a Tel value. Every property is a bare get and set over its own backing field,
 * with no validation, conversion or change notification. Callers fill and read it directly and
 * always see exactly the string last stored.
 */
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ViewModels;

namespace Galdelin.Nengajou.Models.Contents
{
    /// <summary>
    /// Implements IContentModel with data only. A new instance has every field null until a setter
    /// runs, and nothing links the recipient and sender blocks beyond sharing one object.
    /// </summary>
    public class PrintReseiverLayoutInfoContentModel : IContentModel
    {
        #region フィールド群
        // MZ4037プリンタ宛先準備用レイアウト管理Id
        private string reseiverId_;
        // MZ4037プリンタ宛先用郵便番号
        private string reseiverPrim1_;
        /// <summary>
        /// Prim is split across three numbered strings kept apart. Joining them for printing is
        /// left to whoever reads the properties.
        /// </summary>
        private string reseiverPrim2_;
        private string reseiverPrim3_;
        // MZ4037プリンタ宛先用郵便番号
        private string reseiverPost1_;
        /// <summary>
        /// Post takes four parts, one more than Prim, each in its own field.
        /// </summary>
        private string reseiverPost2_;
        private string reseiverPost3_;
        private string reseiverPost4_;
        // MZ4037プリンタ宛先用住所
        private string reseiverAddress1_;
        /// <summary>
        /// Address lines two and three. Empty or null values are kept unchanged.
        /// </summary>
        private string reseiverAddress2_;
        private string reseiverAddress3_;
        // MZ4037プリンタ宛先用氏名
        private string reseiverName1_;
        /// <summary>
        /// Name parts two to four complete a four-part name with no combined form stored anywhere.
        /// </summary>
        private string reseiverName2_;
        private string reseiverName3_;
        private string reseiverName4_;
        // MZ4037プリンタ宛先用郵便番号(連名)
        private string reseiverNPF1_;
        /// <summary>
        /// NPF parts exist only on the recipient side; the sender block has no counterpart for
        /// them.
        /// </summary>
        private string reseiverNPF2_;
        private string reseiverNPF3_;
        private string reseiverNPF4_;
        // MZ4037プリンタ宛先みなし金種グループId
        private string groupId_;
        // MZ4037プリンタ差出人Id
        private string senderId_;
        // MZ4037プリンタ宛先用印刷レイアウト管理Id
        private string reseiverLayoutId_;
        // MZ4037プリンタ差出人用郵便番号
        private string senderPrim1_;
        /// <summary>
        /// Sender Prim parts mirror the recipient's three-part split.
        /// </summary>
        private string senderPrim2_;
        private string senderPrim3_;
        // MZ4037プリンタ差出人用郵便番号
        private string senderPost1_;
        /// <summary>
        /// Sender Post parts mirror the recipient's four-part split.
        /// </summary>
        private string senderPost2_;
        private string senderPost3_;
        private string senderPost4_;
        // MZ4037プリンタ差出人用住所
        private string senderAddress1_;
        private string senderAddress2_;
        private string senderAddress3_;
        // MZ4037プリンタ差出人用氏名
        private string senderName1_;
        /// <summary>
        /// Sender name parts two to four, matching the recipient's four-part shape.
        /// </summary>
        private string senderName2_;
        private string senderName3_;
        private string senderName4_;
        // MZ4037プリンタ差出人用電話番号
        private string senderTel_;
        #endregion

        #region プロパティ群
        // MZ4037プリンタ宛先準備用レイアウト管理Id
        public string ReseiverId { get { return reseiverId_; } set { reseiverId_ = value; } }

        // MZ4037プリンタ宛先用郵便番号
        public string ReseiverPrim1 { get { return reseiverPrim1_; } set { reseiverPrim1_ = value; } }
        /// <summary>
        /// Setters store the given string as is, so assigning null clears a part and a later read
        /// returns null.
        /// </summary>
        public string ReseiverPrim2 { get { return reseiverPrim2_; } set { reseiverPrim2_ = value; } }
        public string ReseiverPrim3 { get { return reseiverPrim3_; } set { reseiverPrim3_ = value; } }

        // MZ4037プリンタ宛先用郵便番号
        public string ReseiverPost1 { get { return reseiverPost1_; } set { reseiverPost1_ = value; } }
        /// <summary>
        /// Post properties read and write their own fields only; changing one part leaves the other
        /// three as they were.
        /// </summary>
        public string ReseiverPost2 { get { return reseiverPost2_; } set { reseiverPost2_ = value; } }
        public string ReseiverPost3 { get { return reseiverPost3_; } set { reseiverPost3_ = value; } }
        public string ReseiverPost4 { get { return reseiverPost4_; } set { reseiverPost4_ = value; } }

        // MZ4037プリンタ宛先用住所
        public string ReseiverAddress1 { get { return reseiverAddress1_; } set { reseiverAddress1_ = value; } }
        public string ReseiverAddress2 { get { return reseiverAddress2_; } set { reseiverAddress2_ = value; } }
        public string ReseiverAddress3 { get { return reseiverAddress3_; } set { reseiverAddress3_ = value; } }

        // MZ4037プリンタ宛先用氏名
        public string ReseiverName1 { get { return reseiverName1_; } set { reseiverName1_ = value; } }
        public string ReseiverName2 { get { return reseiverName2_; } set { reseiverName2_ = value; } }
        public string ReseiverName3 { get { return reseiverName3_; } set { reseiverName3_ = value; } }
        public string ReseiverName4 { get { return reseiverName4_; } set { reseiverName4_ = value; } }

        // MZ4037プリンタ宛先用郵便番号(連名)
        public string ReseiverNPF1 { get { return reseiverNPF1_; } set { reseiverNPF1_ = value; } }
        /// <summary>
        /// NPF2 to NPF4 are independent of each other and of NPF1.
        /// </summary>
        public string ReseiverNPF2 { get { return reseiverNPF2_; } set { reseiverNPF2_ = value; } }
        public string ReseiverNPF3 { get { return reseiverNPF3_; } set { reseiverNPF3_ = value; } }
        public string ReseiverNPF4 { get { return reseiverNPF4_; } set { reseiverNPF4_ = value; } }

        // MZ4037プリンタ宛先みなし金種グループId
        public string GroupId { get { return groupId_; } set { groupId_ = value; } }
        // MZ4037プリンタ差出人Id
        public string SenderId { get { return senderId_; } set { senderId_ = value; } }
        // MZ4037プリンタ宛先用印刷レイアウト管理Id
        public string ReseiverLayoutId { get { return reseiverLayoutId_; } set { reseiverLayoutId_ = value; } }

        // MZ4037プリンタ差出人用郵便番号
        public string SenderPrim1 { get { return senderPrim1_; } set { senderPrim1_ = value; } }
        /// <summary>
        /// Sender Prim properties behave like the recipient ones and share no storage with them.
        /// </summary>
        public string SenderPrim2 { get { return senderPrim2_; } set { senderPrim2_ = value; } }
        public string SenderPrim3 { get { return senderPrim3_; } set { senderPrim3_ = value; } }

        // MZ4037プリンタ差出人用郵便番号
        public string SenderPost1 { get { return senderPost1_; } set { senderPost1_ = value; } }
        public string SenderPost2 { get { return senderPost2_; } set { senderPost2_ = value; } }
        public string SenderPost3 { get { return senderPost3_; } set { senderPost3_ = value; } }
        public string SenderPost4 { get { return senderPost4_; } set { senderPost4_ = value; } }

        // MZ4037プリンタ差出人用住所
        public string SenderAddress1 { get { return senderAddress1_; } set { senderAddress1_ = value; } }
        public string SenderAddress2 { get { return senderAddress2_; } set { senderAddress2_ = value; } }
        public string SenderAddress3 { get { return senderAddress3_; } set { senderAddress3_ = value; } }

        // MZ4037プリンタ差出人用氏名
        public string SenderName1 { get { return senderName1_; } set { senderName1_ = value; } }
        /// <summary>
        /// Sender name parts two to four; SenderTel below is the only sender value with no
        /// recipient counterpart.
        /// </summary>
        public string SenderName2 { get { return senderName2_; } set { senderName2_ = value; } }
        public string SenderName3 { get { return senderName3_; } set { senderName3_ = value; } }
        public string SenderName4 { get { return senderName4_; } set { senderName4_ = value; } }

        // MZ4037プリンタ差出人用TEL
        public string SenderTel { get { return senderTel_; } set { senderTel_ = value; } }
        #endregion
    }
}
