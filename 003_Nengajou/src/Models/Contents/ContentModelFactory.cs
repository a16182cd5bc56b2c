/*
 * Builds each content model through one shared pattern: create the model, pass it to a new
 * EventTemplateCommand, then return the model to the caller. The command reference is a local that
 * is never read or returned, so the command's constructor is the only place any link to the model
 * can be made. Every method is static and returns a fresh instance on each call; nothing is
 * cached, so two calls never share a model or a command. To add a model type, repeat the same
 * three steps so it gets the same command setup.
 */
using Galdelin.Nengajou.Commands;


namespace Galdelin.Nengajou.Models.Contents
{
    /// <summary>
    /// Used only through its static methods; it keeps no fields or other state.
    /// </summary>
    public class ContentModelFactory
    {
        /// <summary>
        /// The public constructor does nothing, and no method needs an instance.
        /// </summary>
        public ContentModelFactory() { }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  自分自身の個人情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static MyPersonalInfoContentModel createMyPersonalContentModel()
        {
            MyPersonalInfoContentModel creator  = new MyPersonalInfoContentModel();
            // The new model is handed to the command before the model is returned, so any wiring
            // from the constructor is in place when the caller first sees the model. Dropping this
            // line would skip whatever that constructor does to the model.
            EventTemplateCommand template       = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  他人の個人情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static OtherPersonalInfoContentModel createOtherPersonalContentModel()
        {
            OtherPersonalInfoContentModel creator   = new OtherPersonalInfoContentModel();
            EventTemplateCommand template           = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  年度情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static YearInfoContentModel createYearContentModel()
        {
            YearInfoContentModel creator    = new YearInfoContentModel();
            EventTemplateCommand template   = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  投函情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static PostInfoContentModel createPostContentModel()
        {
            PostInfoContentModel creator    = new PostInfoContentModel();
            EventTemplateCommand template   = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  グループ情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static GroupInfoContentModel createGroupContentModel()
        {
            GroupInfoContentModel creator   = new GroupInfoContentModel();
            EventTemplateCommand template   = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  フォントファミリー情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static FontFamilyInfoContentModel createFontFamilyContentModel()
        {
            FontFamilyInfoContentModel creator  = new FontFamilyInfoContentModel();
            // Same steps as the other methods; only the model type changes.
            EventTemplateCommand template       = new EventTemplateCommand(creator);
            return creator;
        }


        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  印刷用レイアウト作成情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static CreatePrintLayoutInfoContentModel createPrintLayoutContentModel()
        {
            CreatePrintLayoutInfoContentModel creator   = new CreatePrintLayoutInfoContentModel();
            EventTemplateCommand template               = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  宛名レイアウト情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static ReseiverLayoutInfoContentModel createReseiverLayoutContentModel()
        {
            ReseiverLayoutInfoContentModel creator  = new ReseiverLayoutInfoContentModel();
            EventTemplateCommand template           = new EventTemplateCommand(creator);
            return creator;
        }

        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  挿絵レイアウト情報モデルを作成する。
         * 【補足】
         * なし
         */
        public static IllustLayoutInfoContentModel createIllustLayoutContentModel()
        {
            IllustLayoutInfoContentModel creator= new IllustLayoutInfoContentModel();
            // Like every method here, this returns a new model on each call, so callers that need
            // a single shared model must keep the reference themselves.
            EventTemplateCommand template       = new EventTemplateCommand(creator);
            return creator;
        }
    }
}
