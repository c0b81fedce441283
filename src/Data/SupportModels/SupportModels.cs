using System;
using System.IO;
using System.Xml;

namespace SELLELOR.Data.SupportModels
{
    /// <summary>
    /// 対応機種の機能フラグ: reads SupportModels.xml, shipped beside the library, one entry per base model name.
    /// A model that is not in the file supports neither function.
    /// </summary>
    public class SupportModels
    {
        private const string sFileName = "SupportModels.xml";

        public SupportModels(string baseModelName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(typeof(SupportModels).Assembly.Location), sFileName));
            foreach (XmlElement model in doc.DocumentElement.GetElementsByTagName("Model"))
            {
                if (model.GetAttribute("BaseModelName") == baseModelName)
                {
                    Support_DeepSleep = model.GetAttribute("Support_DeepSleep") == "true";
                    Home_Menu = model.GetAttribute("Home_Menu") == "true";
                    break;
                }
            }
        }

        /// <summary>Deep sleep からの復帰を SE サービスで行う機種</summary>
        public bool Support_DeepSleep { get; private set; }

        /// <summary>登録したワークフローをホームメニューに追加する機種</summary>
        public bool Home_Menu { get; private set; }
    }
}
