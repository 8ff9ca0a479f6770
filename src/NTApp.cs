using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using CYTELOR.Helper;

namespace CYTELOR.Entity
{
    /// <summary>
    /// 可用的插件信息
    /// </summary>
    public class NTPluginInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 构建一个插件实体
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="version">版本</param>
        public NTPluginInfo(string name,string version) {
            Name = name;
            Version = version;
        }
    }
    /// <summary>
    /// APP设置信息
    /// </summary>
    public class NTAppSetting {

        /// <summary>
        /// 是否DEBUG状态
        /// </summary>
        public bool InDebug { get; set; }
        /// <summary>
        /// 应用程序表现程度
        /// </summary>
        public EPerformance Performance { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// 体感设备名称
        /// </summary>
        public string BodyDevice { get; set; }
        /// <summary>
        /// 软件名称
        /// </summary>
        public string ProgramName { get; set; }
        /// <summary>
        /// 资源URL
        /// </summary>
        public string ResourceURL { get; set; }
        /// <summary>
        /// 当前应用程序相关URL
        /// </summary>
        public string ApplicationURL { get; set; }
        /// <summary>
        /// 打包器版本
        /// </summary>
        public string PackagerVersion { get; set; }
        /// <summary>
        /// 服务端口
        /// </summary>
        public int MessageServicePort { get; set; }
        /// <summary>
        /// 连接主机
        /// </summary>
        public string MessageServiceHost { get; set; }
        /// <summary>
        /// 连接URL
        /// </summary>
        public string MessageServiceURL { get; set; }
        /// <summary>
        /// 消息服务提供者
        /// </summary>
        public string MessageServiceProvider { get; set; }
        /// <summary>
        /// 是否启用人脸识别
        /// </summary>
        public bool FaceInput { get; set; }
        /// <summary>
        /// 人脸识别器名称
        /// </summary>
        public string FaceRecognizerName { get; set; }
        /// <summary>
        /// 是否启用智能语音
        /// </summary>
        public bool SpeechInput { get; set; }
        /// <summary>
        /// 智能语音识别器名称
        /// </summary>
        public string SpeechRecognizerName { get; set; }
        /// <summary>
        /// 体感引擎元素颜色
        /// </summary>
        public string SkeletonColor { get; set; }
        /// <summary>
        /// 体感引擎元素颜色
        /// </summary>
        public string SkeletonColorPreview { get; set; }
        /// <summary>
        /// 单机存储模式
        /// </summary>
        public bool DiskStorage { get; set; }
        /// <summary>
        /// 单机存储文件夹路径
        /// </summary>
        public string DiskStorageFolderPath { get; set; }
        /// <summary>
        /// 规范动作
        /// </summary>
        public bool CheckPosture { get; set; }
        /// <summary>
        /// 规范动作垂直偏移
        /// </summary>
        public double PostureVerticalOffset { get; set; }
        /// <summary>
        /// 规范动作水平偏移
        /// </summary>
        public double PostureHorizontalOffset { get; set; }
        /// <summary>
        /// 体感引擎显示分辨率比例
        /// </summary>
        public double PostureDispalyScaleRate { get; set; }
        /// <summary>
        /// 多人体验
        /// </summary>
        public bool CheckMultiple { get; set; }
        /// <summary>
        /// 動作視頻倒數開關
        /// </summary>
        public bool VedioCountdown { get; set; }
        /// <summary>
        /// 動作視頻倒數時間
        /// </summary>
        public int VedioCountdownSeconds { get; set; }
        /// <summary>
        /// 開啟動作確認
        /// </summary>
        public bool ConfirmEnabled { get; set; }
        /// <summary>
        /// 動作確認倒數計時
        /// </summary>
        public bool ConfirmCountdown { get; set; }
        /// <summary>
        /// 動作確認倒數時間
        /// </summary>
        public int ConfirmCountdownSeconds { get; set; }
        /// <summary>
        /// 開啟插播
        /// </summary>
        public bool InterposeEnabled { get; set; }
        /// <summary>
        /// 是否可以跳過動作
        /// </summary>
        public bool InterposeSkipAction { get; set; }
        /// <summary>
        /// 是否可以跳過動作確認
        /// </summary>
        public bool InterposeConfirmAction { get; set; }
        /// <summary>
        /// 語音提示
        /// </summary>
        public bool VoicePromptEnabled { get; set; }
        /// <summary>
        /// 驗證登陸後開始配置指針
        /// </summary>
        public bool StartWhenLoginConfirmed { get; set; }
        /// <summary>
        /// 啓動時刷新資源
        /// </summary>
        public bool UpdateResourceWhenStart { get; set; }
        /// <summary>
        /// 是否使用內置瀏覽器
        /// </summary>
        public bool UseInternalBrowser { get; set; }
        /// <summary>
        /// 报告页自动关闭计时（为大于0的正整数）
        /// </summary>
        public int AutoCloseReportSeconds { get; set; }
        /// <summary>
        /// 式样避免报告消息计时（为大于0的正整数）
        /// </summary>
        public int AutoCloseMessageSeconds { get; set; }
        /// <summary>
        /// 結束單元體驗是否自动打开报告页
        /// </summary>
        public bool AutoOpenReportWhenFinish { get; set; }
        /// <summary>
        /// 錄製視頻
        /// </summary>
        public bool RecordVedio { get; set; }
        /// <summary>
        /// 錄製視頻幀率
        /// </summary>
        public int RecordVedioFPS { get; set; }
        /// <summary>
        /// 錄製視頻寬度
        /// </summary>
        public int RecordVedioWidth { get; set; }
        /// <summary>
        /// 錄製視頻高度
        /// </summary>
        public int RecordVedioHeight { get; set; }
        /// <summary>
        /// 结果文件中需要等待视频文件上传后才引用的信息
        /// </summary>
        public bool NeedWaitForVedioUploaded { get; set; }
        /// <summary>
        /// 自動刪除結果文件
        /// </summary>
        public bool AutoDeleteResultFile { get; set; }
        /// <summary>
        /// 自動刪除結果文件過期天數
        /// </summary>
        public int AutoDeleteResultFileExpireDays { get; set; }

        /// <summary>
        /// 可用的插件摘要
        /// </summary>
        public string AvailablePluginsDescription {
            // Derived on every read from AvailablePlugins, so it always matches the list. It is
            // not stored separately, and assigning plugins later changes what this returns.
            get {
               return BuildAvailablePluginsDescription(AvailablePlugins);
            }
        }
        /// <summary>
        /// 可用的插件信息集合
        /// </summary>
        public List<NTPluginInfo> AvailablePlugins { get; set; }
        /// <summary>
        /// Starts with an empty list so AvailablePluginsDescription yields "[]" rather than
        /// depending on the null branch of the builder.
        /// </summary>
        public NTAppSetting() {
            AvailablePlugins = new List<NTPluginInfo>();
        }

        /// <summary>
        /// 建立可用插件描述
        /// </summary>
        /// <param name="pluginInfos">可用的插件信息集合</param>
        /// <returns>可用分布式插件说明</returns>
        public static string BuildAvailablePluginsDescription(List<NTPluginInfo> pluginInfos)
        {
            // A null list and an empty list both produce the empty JSON array "[]". Callers
            // therefore always get parseable text.
            JArray jArray = new JArray();
            if (pluginInfos != null)
            {
                // Entries are written in list order with no de-duplication. Two plugins with the
                // same name both appear in the output.
                foreach (NTPluginInfo pluginInfo in pluginInfos)
                {
                    // Null Name or Version values are written as JSON nulls, not skipped.
                    // ParseAvailablePlugins will later drop such entries, so a round trip can
                    // shrink the list.
                    jArray.Add(new JObject(new JProperty("Name", pluginInfo.Name),
                                                 new JProperty("Version", pluginInfo.Version)));

                }
            }
            return jArray.ToString();
        }
        /// <summary>
        /// 讀取可用分布式組件設置
        /// </summary>
        /// <param name="availablePluginsDescription">可用分布式组件说明</param>
        /// <returns>可用分布式组件设置集合</returns>
        public static List<NTPluginInfo> ParseAvailablePlugins(string availablePluginsDescription)
        {
            // Returns a new list on every call, never null. Null, empty or unparseable text all
            // yield an empty list.
            List<NTPluginInfo> pluginInfos = new List<NTPluginInfo>();
            if (!String.IsNullOrEmpty(availablePluginsDescription))
            {
                try
                {
                    // JArray.Parse throws on text that is not a JSON array, for example a single
                    // object. The catch below turns that into an empty result.
                    JArray settings = JArray.Parse(availablePluginsDescription);
                    if (settings != null)
                    {
                        // Each element is cast to JObject. A non-object element such as a bare
                        // string throws inside the loop, and the catch then returns only the
                        // plugins added before it.
                        foreach (JObject setting in settings)
                        {
                            JToken nameToken = setting.SelectToken("Name");
                            JToken versionToken = setting.SelectToken("Version");
                            // Entries missing either key are skipped silently instead of failing
                            // the whole parse.
                            if (nameToken != null && versionToken != null)
                            {
                                string name = nameToken.Value<string>();
                                string version = versionToken.Value<string>();
                                // Both values must be non-empty, so an entry like
                                // {"Name":"A","Version":""} is dropped.
                                if (!String.IsNullOrEmpty(name)&&!String.IsNullOrEmpty(version))
                                {
                                    pluginInfos.Add(new NTPluginInfo(name,version));
                                }
                            }
                        }
                    }

                }
                catch { }
            }
            return pluginInfos;
        }
    }
    /// <summary>
    /// 系統註冊信息
    /// </summary>
    public class NTAppRegist
    {
        /// <summary>
        /// 識別密鑰
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 设备识别码
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 註冊碼
        /// </summary>
        public string RegisterCode { get; set; }
        /// <summary>
        /// 过期日期
        /// </summary>
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// 註冊日期
        /// </summary>
        public DateTime RegistDate { get; set; }
        /// <summary>
        /// 註冊賣場信息
        /// </summary>
        public NTAppRegistShopInfo RegisterShop { get; set; }
        /// <summary>
        /// 註冊特許方信息
        /// </summary>
        public NTAppRegistFranchiserInfo FranchiserInfo { get; set; }

    }
    /// <summary>
    /// 註冊賣場信息
    /// </summary>
    public class NTAppRegistShopInfo {
        /// <summary>
        /// 賣場ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 賣場名稱
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 賣場地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 場景信息
        /// </summary>
        public NTAppRegistSceneInfo SceneInfo { get; set; }
        /// <summary>
        /// 註冊賣場信息
        /// </summary>
        /// <param name="shopInfo">賣場信息</param>
        public NTAppRegistShopInfo(NTShopInfo shopInfo)
        {
            // With a null source every field stays null, including SceneInfo.
            if (shopInfo != null)
            {
                ID = shopInfo.ID;
                Name = shopInfo.Name;
                Address = shopInfo.Address;
                // A source without a scene leaves SceneInfo null.
                if (shopInfo.SceneInfo != null)
                {
                    // Copies only the scene's ID and Code into a new object, so later edits to the
                    // source scene do not reach this instance.
                    SceneInfo = new NTAppRegistSceneInfo(shopInfo.SceneInfo.ID, shopInfo.SceneInfo.Code);
                }
            }
        }
        /// <summary>
        /// 註冊賣場信息
        /// </summary>
        /// <param name="id">賣場ID</param>
        /// <param name="name">賣場名稱</param>
        /// <param name="address">賣場地址</param>
        /// <param name="sceneInfo">場景信息</param>
        public NTAppRegistShopInfo(string id, string name, string address,NTAppRegistSceneInfo sceneInfo)
        {
            ID = id;
            Name = name;
            Address = address;
            SceneInfo = sceneInfo;
        }
    }
    /// <summary>
    /// 註冊場景信息
    /// </summary>
    public class NTAppRegistSceneInfo {
        /// <summary>
        /// 場景ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 場景編號
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 註冊場景信息
        /// </summary>
        /// <param name="id">場景ID</param>
        /// <param name="code">場景編號</param>
        public NTAppRegistSceneInfo(string id, string code)
        {
            ID = id;
            Code = code;
        }
    } 
    /// <summary>
    /// 註冊特許方信息
    /// </summary>
    public class NTAppRegistFranchiserInfo
    {
        /// <summary>
        /// 特許方ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 特許方名稱
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 構建一個特特許方信息
        /// </summary>
        /// <param name="id">特許方Id</param>
        /// <param name="name">特許方名称</param>
        public NTAppRegistFranchiserInfo(string id,string name)
        {
            ID = id;
            Name = name;
        }
        /// <summary>
        ///  構建一個特特許方信息
        /// </summary>
        /// <param name="franchiserInfo"></param>
        public NTAppRegistFranchiserInfo(NTFranchiserInfo franchiserInfo)
        {
            // A null franchiser leaves ID and Name null instead of throwing.
            if (franchiserInfo != null) {
                // Only ID and Name are copied. The franchiser's shop list is not carried into the
                // registration record.
                ID = franchiserInfo.ID;
                Name = franchiserInfo.Name;
            }
        }
    }
    /// <summary>
    /// 程序常量
    /// </summary>
    public sealed class NTConst
    {
        /// <summary>
        /// 程序设置
        /// </summary>
        public sealed class Application
        {
            public static readonly string CompanyName = "PelvoZa";
            public static readonly string ProgramName = "HoloMotion";
            public static readonly string SessionName = "ntmddevicetoken";
        }
    }
    /// <summary>
    /// 系統呈現才能
    /// </summary>
    public enum EPerformance { 
        /// <summary>
        /// 高配模式
        /// </summary>
        High,
        /// <summary>
        /// 均衡模式
        /// </summary>
        Balance,
        /// <summary>
        /// 低配模式
        /// </summary>
        Low
    }

    /// <summary>
    /// 应用轴向
    /// </summary>
    public enum EOrientation { 
        /// <summary>
        /// 横屏
        /// </summary>
        Landscape,
        /// <summary>
        /// 竖屏
        /// </summary>
        Portrait

    }
}
