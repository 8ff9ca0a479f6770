/*
 * Works out where the program keeps its files, and saves and loads two kinds of state: terminal
 * registration data, kept as an encrypted JSON document in a per-user folder, and application
 * settings, kept in the executable's appSettings section. Path getters come in pairs. A
 * parameterless getter reads the current settings and hands them to an overload that takes a
 * setting object, and each overload builds its path below one per-user roaming root. The
 * registration reader and writer find their file through the parameterless getter, so the
 * ProgramName setting decides which folder they use. Settings are written key by key and read back
 * with a default for each value.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Configuration;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using CYTELOR.Helper;

namespace CYTELOR.Entity
{
    /// <summary>
    /// Static only: its only state is the constant names below, and each call works out its result
    /// again from the environment, appSettings or the registration file instead of keeping it.
    /// </summary>
    public class NTAppConfig
    {
        #region 路径和文件定义

        /// <summary>
        /// Unlike the other folders here, this one sits below the program's base directory, not the
        /// user profile. All users share it, and it does not move when ProgramName changes. The
        /// utilities folder and the ffmpeg path are built beneath it.
        /// </summary>
        private static string _rootFolder = @"ApplicationDatas";                //文件根文件夹名称
        /// <summary>
        /// GetResourceVersion returns this value as it stands. It is not read from appSettings, and
        /// nothing in this class assigns it.
        /// </summary>
        private static string _resourceVersion = @"1.1.0";                      //约定版本号（与模板资源配套）
        /// <summary>
        /// This folder name and the four below are each added to the per-user roaming root by the
        /// matching overload. For example, this one gives
        /// &lt;ApplicationData&gt;\&lt;CompanyName&gt;\&lt;program folder&gt;\ads.
        /// </summary>
        private static string _adFolderName = @"ads";                           //广告根文件夹名称
        private static string _jpgFolderName = @"jpgs";                         //Jpg缓存根文件夹名称
        private static string _mp4FolderName = @"mp4s";                         //Mp4缓存视频文件夹名称
        private static string _tempFolderName = @"temp";                        //Temp缓存文件夹名称
        private static string _faceFolderName = @"faces";                       //Face缓存文件夹名称
        private static string _resultFolderName = @"results";                   //Result缓存文件夹名称
        private static string _utilitieFolderName = @"utilities";               //实用工具文件夹名称
        private static string _ffmpegFileName = @"ffmpeg.exe";                  //视频转换工具ffmpeg
        /// <summary>
        /// Name of the encrypted registration document written by SaveAppRegistConfig and read by
        /// ReadAppRegistConfig. It sits directly in the roaming root, not in a subfolder.
        /// </summary>
        private static string _registrationFileName = @"registration.dat";      //注册文件名
        /// <summary>
        /// Like the registration file, this file and the one below sit directly in the roaming
        /// root. This class builds their paths but never reads or writes them.
        /// </summary>
        private static string _failedUploadsFileName = @"failed-uploads.json";  //上传失败文件列表的文件名
        private static string _baiduFaceFeatureFileName = @"baidu-face-features.db"; //百度Face特征库数据库文件名

        /// <summary>
        /// 返回应用程序数据根文件夹全路径
        /// </summary>
        public static string GetAppDataRootPath()
        {
            //获取（自身）应用程序基础目录
            string strAppDir = AppDomain.CurrentDomain.BaseDirectory;
            //在自身应用程序目录结构中添加子目录
            return Path.Combine(strAppDir, _rootFolder);
        }

        /// <summary>
        /// 返回ffmpeg工具文件全路径
        /// </summary>
        public static string GetAppFFmpegFileFullPath()
        {
            // Goes through the private utilities getter, so the tool path follows any change to
            // the base-folder or utilities-folder names without touching this method.
            string utilitieRootPath = GetAppUtilitieFilesRootPath();
            return Path.Combine(utilitieRootPath, _ffmpegFileName);
        }

        /// <summary>
        /// 返回存放工具文件夹全路径
        /// </summary>
        private static string GetAppUtilitieFilesRootPath()
        {
            // Uses the same root as GetAppDataRootPath. No settings are read, so this path is the
            // same for every user and every ProgramName.
            string appRootPath = GetAppDataRootPath();
            return Path.Combine(appRootPath, _utilitieFolderName);
        }

        /// <summary>
        /// 返回当前应用系统该用户（登录系统）相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetRoamingRootPath()
        {
            // Every parameterless path getter re-reads appSettings through ConfigurationManager,
            // so a ProgramName change saved by SaveAppSettingConfig shows here at once; callers
            // holding a setting object can use the overload to skip the read.
            NTAppSetting appSetting = null;
            // The out value is always a new object, even when appSettings holds no keys. The
            // overload therefore never gets null from this path and falls back only when
            // ProgramName is blank.
            ReadAppSettingConfig(out appSetting);
            return GetRoamingRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统广告剧本相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppAdFilesRootPath()
        {
            NTAppSetting appSetting = null;
            // Each parameterless getter reads appSettings again. Code that needs several paths at
            // once can read the settings once and pass the same object to the overloads, so all
            // the paths rest on one ProgramName value.
            ReadAppSettingConfig(out appSetting);
            return GetAdFilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存照片相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppJpgFilesRootPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppJpgFilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存视频相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppMp4FilesRootPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppMp4FilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存临时相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppTempFilesRootPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppTempFilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存人脸相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppFaceFilesRootPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppFaceFilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存HTML5报告相关文件的根目录（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppResultFilesRootPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppResultFilesRootPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端终端注册文件的全路径（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppRegistrationFileFullPath()
        {
            // SaveAppRegistConfig and ReadAppRegistConfig both find their file through this
            // getter. The registration file therefore moves with the saved ProgramName, and a file
            // written under an earlier name is not found after the name changes.
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppRegistrationFileFullPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端记录上传失败文件列表文件的全路径（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetAppFailedUploadFileFullPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetAppFailedUploadFileFullPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端百度图像识别静态参数数据库文件全路径（根据系统环境配置自动获取Application Settings中的参数）
        /// </summary>
        public static string GetBaiduFaceFeatureFileFullPath()
        {
            NTAppSetting appSetting = null;
            ReadAppSettingConfig(out appSetting);
            return GetBaiduFaceFeatureFileFullPath(appSetting);
        }

        /// <summary>
        /// 返回当前应用系统该用户（登录系统）相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetRoamingRootPath(NTAppSetting appSetting)
        {
            // Both values come from NTConst. The company name is always part of the path, while
            // the constant program name is used only as the fallback folder name.
            string companyName = NTConst.Application.CompanyName;
            string programName = NTConst.Application.ProgramName;
            // The null-conditional lets a null setting object act like a blank ProgramName. For
            // example, ProgramName "Kiosk" gives <ApplicationData>\<CompanyName>\Kiosk, while
            // null, empty or all-space text gives <ApplicationData>\<CompanyName>\<constant
            // program name>. WriteAppSettingConfig stores a null name as an empty string, so a
            // cleared name also takes the fallback.
            string programFolderName = appSetting?.ProgramName;
            if (string.IsNullOrWhiteSpace(programFolderName))
                programFolderName = programName;

            // SpecialFolder.ApplicationData is the roaming profile folder; every per-user file and
            // cache folder in this class hangs below it.
            string userRoamingAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(userRoamingAppData, companyName, programFolderName);
        }

        /// <summary>
        /// 返回当前应用系统广告剧本相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAdFilesRootPath(NTAppSetting appSetting)
        {
            // Every per-user overload builds on this one root, so all folders and files below it
            // move together when ProgramName changes. Nothing in this class copies content from an
            // old root to a new one.
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _adFolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存照片相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppJpgFilesRootPath(NTAppSetting appSetting)
        {
            // The folder overloads only combine strings and create no folder. A caller that writes
            // into one of these folders must create it first, as SaveAppRegistConfig does for the
            // registration file's folder.
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _jpgFolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存视频相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppMp4FilesRootPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _mp4FolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存临时相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppTempFilesRootPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _tempFolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存人脸相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppFaceFilesRootPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _faceFolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存HTML5报告相关文件的根目录（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppResultFilesRootPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            return Path.Combine(roamingPath, _resultFolderName);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端终端注册文件的全路径（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppRegistrationFileFullPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            // The registration file sits directly under the root. This is the folder
            // SaveAppRegistConfig creates with Directory.CreateDirectory before writing.
            return Path.Combine(roamingPath, _registrationFileName);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端记录上传失败文件列表文件的全路径（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetAppFailedUploadFileFullPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            // Same pattern as the registration file: the file name is joined straight onto the
            // roaming root.
            return Path.Combine(roamingPath, _failedUploadsFileName);
        }

        /// <summary>
        /// 返回当前应用系统缓存客户端百度图像识别静态参数数据库文件全路径（根据配置实体传入）
        /// </summary>
        /// <param name="appSetting">应用系统的当前配置状态</param>
        public static string GetBaiduFaceFeatureFileFullPath(NTAppSetting appSetting)
        {
            string roamingPath = GetRoamingRootPath(appSetting);
            // Also joined straight onto the roaming root. Only the path is built here; nothing in
            // this class opens the database.
            return Path.Combine(roamingPath, _baiduFaceFeatureFileName);
        }

        #endregion
        #region 终端、注册和版本号操作

        /// <summary>
        /// 读取应用程序的版本号
        /// </summary>
        /// <param name="version">应用程序的版本号</param>
        public static void GetVersion(out string version)
        {
            // Starts as null so the out value is defined on every path. It stays null only if no
            // version object comes back.
            version = null;

            Version appVersion = null;
            // Reads the entry assembly's version, which belongs to the executable that started the
            // process, not to the assembly holding this class.
            GetApplicationVersion(out appVersion);

            if (appVersion != null)
            {
                version = appVersion.ToString();
            }
        }

        /// <summary>
        /// 返回本终端的DeviceID
        /// </summary>
        /// <param name="deviceID">本终端的DeviceID</param>
        public static void GetDeviceID(out string deviceID)
        {
            // The ID comes entirely from the EnvironmentHelper singleton. This method adds no
            // caching, checks or formatting of its own.
            deviceID = EnvironmentHelper.Instance.GetDeviceID();
        }

        /// <summary>
        /// 返回静态资源的版本号
        /// </summary>
        /// <param name="resVersion">静态资源的版本号</param>
        public static void GetResourceVersion(out string resVersion)
        {
            resVersion = _resourceVersion;
        }

        /// <summary>
        /// 应用程序版本号
        /// </summary>
        public static void GetApplicationVersion(out Version version)
        {
            // GetEntryAssembly names the executable that started the process, so a host
            // application's version is reported here even when this class lives in a separate
            // library.
            version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
        }

        #endregion
        #region 保存（加密）或读取（解密）终端注册文件

        /// <summary>
        /// Top-level keys of the registration JSON. The reader looks up these same constants, so
        /// renaming one makes a file already on disk lose that value the next time it is read.
        /// </summary>
        private static string _registToken = @"Token";
        private static string _registDeviceID = @"DeviceID";
        private static string _registExpireDate = @"ExpireDate";
        private static string _registRegistDate = @"RegistDate";
        private static string _registFranchiser = "Franchiser";
        private static string _registRegisterCode = @"RegisterCode";
        private static string _registRegisterShop = @"RegisterShop";
        /// <summary>
        /// Shop, scene and franchiser share the key names "id" and "name"; this is valid only because
        /// each lives in its own nested JSON object.
        /// </summary>
        private static string _registRegisterShopID = @"id";
        private static string _registRegisterShopName = @"name";
        private static string _registRegisterShopAddress = @"address";
        /// <summary>
        /// sceneInfo is nested inside the shop object, not at the top level. Its own id and code
        /// keys are looked up inside that nested object.
        /// </summary>
        private static string _registRegisterShopSceneInfo = @"sceneInfo";
        private static string _registRegisterSceneID = @"id";
        private static string _registRegisterSceneCode = @"code";
        private static string _registRegisterFranchiserID = @"id";
        private static string _registRegisterFranchiserName = @"name";

        /// <summary>
        /// 保存当前应用系统的注册配置信息（加密.dat文件位于当前用户的应用数据目录）
        /// </summary>
        public static void SaveAppRegistConfig(NTAppRegist appRegist)
        {
            //表示指定名称（值）的参数为空指针错误
            if (appRegist == null) throw new ArgumentNullException("appRegist");

            // Resolved from the current appSettings, so the file lands under the folder named by
            // the saved ProgramName, or under the constant name when that setting is blank.
            string strRegistrationFile = NTAppConfig.GetAppRegistrationFileFullPath();
            if (!string.IsNullOrEmpty(strRegistrationFile))           //系统注册文件为合法路径
            {
                // Written layout: Token, DeviceID, ExpireDate, RegistDate and RegisterCode at the
                // top level, then an optional RegisterShop object holding id, name, address and
                // sceneInfo, then an optional Franchiser object holding id and name. Each nested
                // object appears only when its source object is non-null.
                JObject joRegist = new JObject();
                // Token, DeviceID and RegisterCode are written even when null, as JSON nulls. The
                // reader skips JSON nulls, so those fields come back at their defaults.
                joRegist.Add(new JProperty(_registToken, appRegist.Token));
                joRegist.Add(new JProperty(_registDeviceID, appRegist.DeviceID));
                // Both dates go in as date values. Json.NET writes them as ISO 8601 text, and
                // JObject.Parse turns that text back into date tokens for the reader's
                // Value<DateTime>.
                joRegist.Add(new JProperty(_registExpireDate, appRegist.ExpireDate));
                joRegist.Add(new JProperty(_registRegistDate, appRegist.RegistDate));
                joRegist.Add(new JProperty(_registRegisterCode, appRegist.RegisterCode));

                if (appRegist.RegisterShop != null)
                {
                    // Null shop fields become empty strings here, but the reader rebuilds the shop
                    // only when ID and name are both non-empty. A shop saved without an ID or a
                    // name is therefore dropped on the next read.
                    string strRegisterShopID = appRegist.RegisterShop.ID ?? string.Empty;
                    string strRegisterShopName = appRegist.RegisterShop.Name ?? string.Empty;
                    string strRegisterShopAddress = appRegist.RegisterShop.Address ?? string.Empty;
                    JProperty jpRegisterShopID = new JProperty(_registRegisterShopID, strRegisterShopID);
                    JProperty jpRegisterShopName = new JProperty(_registRegisterShopName, strRegisterShopName);
                    JProperty jpRegisterShopAddress = new JProperty(_registRegisterShopAddress, strRegisterShopAddress);

                    // Stays null when there is no scene, and the property is then written as a
                    // JSON null. The reader treats that the same as a missing sceneInfo key.
                    JObject joRegisterShopSceneInfo = null;
                    if (appRegist.RegisterShop.SceneInfo != null)
                    {
                        // Scene ID and code are not replaced with empty strings, so either may be
                        // written as a JSON null. The reader then keeps no scene, because it needs
                        // both values to be non-empty.
                        string strRegisterSceneID = appRegist.RegisterShop.SceneInfo.ID;
                        string strRegisterSceneCode = appRegist.RegisterShop.SceneInfo.Code;
                        JProperty jpRegisterSceneID = new JProperty(_registRegisterSceneID, strRegisterSceneID);
                        JProperty jpRegisterSceneCode = new JProperty(_registRegisterSceneCode, strRegisterSceneCode);
                        joRegisterShopSceneInfo = new JObject(jpRegisterSceneID, jpRegisterSceneCode);
                    }
                    JProperty jpRegisterShopSceneInfo = new JProperty(_registRegisterShopSceneInfo, joRegisterShopSceneInfo);

                    JObject joRegisterShop = new JObject(jpRegisterShopID, jpRegisterShopName, jpRegisterShopAddress, jpRegisterShopSceneInfo);
                    // Added after the five plain fields. The reader looks keys up by name, so the
                    // order of properties in the document does not matter to it.
                    joRegist.Add(new JProperty(_registRegisterShop, joRegisterShop));
                }

                // Franchiser values are written as given, possibly null; the reader rebuilds the
                // franchiser only when both ID and name are non-empty.
                if (appRegist.FranchiserInfo != null)
                {
                    joRegist.Add(new JProperty(_registFranchiser, new JObject
                    (
                        new JProperty(_registRegisterFranchiserID, appRegist.FranchiserInfo.ID),
                        new JProperty(_registRegisterFranchiserName, appRegist.FranchiserInfo.Name)
                    )));
                }

                // Serialization, encryption and the file write share one try block. A failure in
                // any of them is only written to debug output, and the caller is not told.
                try
                {
                    string plainText = JsonConvert.SerializeObject(joRegist);
                    // The helper gets the target file path along with the text. The reader later
                    // passes its own resolved path to the matching decrypt call.
                    string cipherText = EncryptHelper.Instance.EncryptAESBySign(strRegistrationFile, plainText);
                    // A null or empty result writes nothing, so any existing registration file
                    // stays as it was.
                    if (!string.IsNullOrEmpty(cipherText))
                    {
                        string strParentPath = Path.GetDirectoryName(strRegistrationFile);
                        // CreateDirectory makes each missing level of the roaming root and does
                        // nothing if the folder already exists, so the first save on a new profile
                        // works.
                        Directory.CreateDirectory(strParentPath);
                        // Replaces the whole file. The text is written as UTF-8, which
                        // File.ReadAllText in the reader detects through the byte-order mark or
                        // assumes by default.
                        File.WriteAllText(strRegistrationFile, cipherText, System.Text.Encoding.UTF8);
                    }
                }
                catch (Exception ex)
                {
                    // Debug.WriteLine is compiled in only when DEBUG is defined, so a release
                    // build records nothing from this method when the save fails.
                    Debug.WriteLine(string.Format("====ERROR==== : SaveAppRegistConfig: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// 读取当前应用系统的注册配置信息（加密.dat文件位于当前用户的应用数据目录）
        /// </summary>
        public static void ReadAppRegistConfig(out NTAppRegist appRegist)
        {
            // Always returns a new object, never null. A missing, empty or unreadable file gives
            // an object with every field at its default.
            appRegist = new NTAppRegist();
            string strRegistrationFile = NTAppConfig.GetAppRegistrationFileFullPath();

            string cipherText = null;
            if (!string.IsNullOrEmpty(strRegistrationFile))           //系统注册文件为合法路径
            {
                // A missing file is not an error. cipherText stays null, and the whole decode
                // block is skipped.
                if (File.Exists(strRegistrationFile))
                {
                    cipherText = File.ReadAllText(strRegistrationFile);
                }
            }

            if(!string.IsNullOrEmpty(cipherText))
            {
                try
                {
                    // Decryption, parsing and every field read share one try block, so a failure
                    // part way keeps the fields already set. Example: if ExpireDate held text that
                    // is not a date, Token and DeviceID would already be filled when
                    // Value<DateTime> throws. RegistDate, RegisterCode, the shop and the
                    // franchiser would then stay at their defaults.
                    string plainText = EncryptHelper.Instance.DecryptAESBySign(strRegistrationFile, cipherText);
                    if (!string.IsNullOrEmpty(plainText))
                    {
                        // JObject.Parse throws for text that is not a JSON object, and that
                        // exception lands in the catch block below.
                        JObject joRegist = JObject.Parse(plainText);
                        if (joRegist != null)
                        {
                            // GetValue returns null for an absent key, while a key written with a
                            // null value gives a token of type Null. Each field below tests for
                            // both cases before converting.
                            JToken jToken = joRegist.GetValue(_registToken);
                            JToken jDeviceID = joRegist.GetValue(_registDeviceID);
                            JToken jExpireDate = joRegist.GetValue(_registExpireDate);
                            JToken jRegistDate = joRegist.GetValue(_registRegistDate);
                            JToken jRegisterCode = joRegist.GetValue(_registRegisterCode);
                            JToken jRegisterShop = joRegist.GetValue(_registRegisterShop);
                            JToken jFranchiser = joRegist.GetValue(_registFranchiser);

                            if ((jToken != null) && (jToken.Type != JTokenType.Null))
                            {
                                appRegist.Token = jToken.Value<string>();
                            }
                            if ((jDeviceID != null) && (jDeviceID.Type != JTokenType.Null))
                            {
                                appRegist.DeviceID = jDeviceID.Value<string>();
                            }
                            if ((jExpireDate != null) && (jExpireDate.Type != JTokenType.Null))
                            {
                                appRegist.ExpireDate = jExpireDate.Value<DateTime>();
                            }
                            if ((jRegistDate != null) && (jRegistDate.Type != JTokenType.Null))
                            {
                                appRegist.RegistDate = jRegistDate.Value<DateTime>();
                            }
                            if ((jRegisterCode != null) && (jRegisterCode.Type != JTokenType.Null))
                            {
                                appRegist.RegisterCode = jRegisterCode.Value<string>();
                            }

                            if ((jRegisterShop != null) && (jRegisterShop.Type != JTokenType.Null))
                            {
                                JObject joRegisterShop = jRegisterShop as JObject;
                                JToken jRegisterShopID = joRegisterShop.GetValue(_registRegisterShopID);
                                JToken jRegisterShopName = joRegisterShop.GetValue(_registRegisterShopName);
                                JToken jRegisterShopAddress = joRegisterShop.GetValue(_registRegisterShopAddress);
                                JToken jRegisterShopSceneInfo = joRegisterShop.GetValue(_registRegisterShopSceneInfo);

                                string strRegisterShopID = null;
                                string strRegisterShopName = null;
                                string strRegisterShopAddress = null;
                                NTAppRegistSceneInfo registerSceneInfo = null;

                                if ((jRegisterShopID != null) && (jRegisterShopID.Type != JTokenType.Null))
                                    strRegisterShopID = jRegisterShopID.Value<string>();
                                if ((jRegisterShopName != null) && (jRegisterShopName.Type != JTokenType.Null))
                                    strRegisterShopName = jRegisterShopName.Value<string>();
                                if ((jRegisterShopAddress != null) && (jRegisterShopAddress.Type != JTokenType.Null))
                                    strRegisterShopAddress = jRegisterShopAddress.Value<string>();

                                if ((jRegisterShopSceneInfo != null) && (jRegisterShopSceneInfo.Type != JTokenType.Null))
                                {
                                    // On the sceneInfo object, Value<string>(key) gives null for
                                    // an absent key or a JSON null, so the emptiness check below
                                    // covers both cases.
                                    string strRegisterSceneID = jRegisterShopSceneInfo.Value<string>(_registRegisterSceneID);
                                    string strRegisterSceneCode = jRegisterShopSceneInfo.Value<string>(_registRegisterSceneCode);
                                    if (!string.IsNullOrEmpty(strRegisterSceneID)
                                        && !string.IsNullOrEmpty(strRegisterSceneCode))
                                    {
                                        // The scene is kept only when both ID and code are
                                        // non-empty. Otherwise the shop, if it is rebuilt, carries
                                        // a null scene.
                                        registerSceneInfo = new NTAppRegistSceneInfo(strRegisterSceneID, strRegisterSceneCode);
                                    }
                                }

                                // 构建门店信息
                                if (!string.IsNullOrEmpty(strRegisterShopID) &&
                                    !string.IsNullOrEmpty(strRegisterShopName))
                                {
                                    // The shop needs a non-empty ID and name. The address may be
                                    // null and the scene may be null, and both are passed as they
                                    // are.
                                    appRegist.RegisterShop = new NTAppRegistShopInfo(strRegisterShopID, strRegisterShopName, strRegisterShopAddress, registerSceneInfo);
                                }
                            }

                            // The "is JObject" test also rejects a JSON null, so the franchiser block
                            // needs no separate null-type check.
                            if ((jFranchiser != null) && (jFranchiser is JObject))
                            {
                                JObject joFranchiser = jFranchiser as JObject;
                                JToken jFranchiserID = joFranchiser.GetValue(_registRegisterFranchiserID);
                                JToken jFranchiserName = joFranchiser.GetValue(_registRegisterFranchiserName);
                                string strFranchiserID = null;
                                string strFranchiserName = null;

                                // These reads need no Null-type test: Value<string> on a JSON null
                                // gives a null string, which the emptiness check below then
                                // rejects.
                                if (jFranchiserID != null) strFranchiserID = jFranchiserID.Value<string>();
                                if (jFranchiserName != null) strFranchiserName = jFranchiserName.Value<string>();

                                if (!string.IsNullOrEmpty(strFranchiserID)
                                    && !string.IsNullOrEmpty(strFranchiserName))
                                {
                                    appRegist.FranchiserInfo = new NTAppRegistFranchiserInfo(strFranchiserID, strFranchiserName);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the save path, the error reaches only debug output. The caller gets
                    // whatever fields were set before the exception.
                    Debug.WriteLine(string.Format("====ERROR==== : ReadAppRegistConfig: {0}", ex.Message));
                }
            }
        }

        #endregion
        #region 保存和读取应用系统Settings配置文件

        /// <summary>
        /// 当前可配置项定义
        /// </summary>
        private static string _settingInDebug = @"InDebug";
        /// <summary>
        /// SaveAppSettingConfig and ReadAppSettingConfig both use each of these key names, so the
        /// two must stay in step. A value written under one name and read under another falls back
        /// to its default.
        /// </summary>
        private static string _settingPerformance = @"Performance";
        private static string _settingLanguage = @"Language";
        private static string _settingBodyDevice = @"BodyDevice";
        private static string _settingProgramName = @"ProgramName";
        private static string _settingResourceURL = @"ResourceURL";
        private static string _settingApplicationURL = @"ApplicationURL";
        private static string _settingPackagerVersion = @"PackagerVersion";
        private static string _settingMessageServiceURL = @"MessageServiceURL";
        private static string _settingMessageServicePort = @"MessageServicePort";
        private static string _settingMessageServiceHost = @"MessageServiceHost";
        private static string _settingMessageServiceProvider = @"MessageServiceProvider"; 
        /// <summary>
        /// The plugin list is stored as the single string AvailablePluginsDescription and turned
        /// back into a list by NTAppSetting.ParseAvailablePlugins. Both members belong to
        /// NTAppSetting.
        /// </summary>
        private static string _settingAvailablePlugins = @"AvailablePlugins";
        private static string _settingFaceInput = @"FaceInput";
        private static string _settingFaceRecognizerName = @"FaceRecognizerName";
        private static string _settingSpeechInput = @"SpeechInput";
        private static string _settingSpeechRecognizerName = @"SpeechRecognizerName";
        private static string _settingSkeletonColor = @"SkeletonColor";
        private static string _settingSkeletonColorPreview = @"SkeletonColorPreview";
        private static string _settingDiskStorage = @"DiskStorage";
        private static string _settingDiskStorageFolderPath = @"DiskStorageFolderPath";
        private static string _settingCheckPosture = @"CheckPosture";
        private static string _settingCheckMultiple = @"CheckMultiple";

        /// <summary>
        /// These three are doubles written with double.ToString and read with double.TryParse. Both
        /// use the current culture, so the stored text follows that culture's number format.
        /// </summary>
        private static string _settingPostureVerticalOffset = @"PostureVerticalOffset";
        private static string _settingPostureHorizontalOffset = @"PostureHorizontalOffset";
        private static string _settingPostureDispalyScaleRate = @"PostureDispalyScaleRate";

        private static string _settingVedioCountdown = @"VedioCountdown";
        private static string _settingVedioCountdownSeconds = @"VedioCountdownSeconds";

        private static string _settingConfirmEnabled = @"ConfirmEnabled";
        private static string _settingConfirmCountdown = @"ConfirmCountdown";
        private static string _settingConfirmCountdownSeconds = @"ConfirmCountdownSeconds";
        private static string _settingVoicePromptEnabled = @"VoicePromptEnabled";
        private static string _settingStartWhenLoginConfirmed = @"StartWhenLoginConfirmed";
        private static string _settingUpdateResourceWhenStart = @"UpdateResourceWhenStart";

        private static string _settingInterposeEnabled = @"InterposeEnabled";
        private static string _settingInterposeSkipAction = @"InterposeSkipAction";
        private static string _settingInterposeConfirmAction = @"InterposeConfirmAction";

        private static string _settingAutoCloseReportSeconds = @"AutoCloseReportSeconds";
        private static string _settingAutoCloseMessageSeconds = @"AutoCloseMessageSeconds";
        private static string _settingUseInternalBrowser = @"UseInternalBrowser";
        private static string _settingAutoOpenReportWhenFinish = @"AutoOpenReportWhenFinish";

        private static string _settingRecordVedio = @"RecordVedio";
        private static string _settingRecordVedioFPS = @"RecordVedioFPS";
        private static string _settingRecordVedioWidth = @"RecordVedioWidth";
        private static string _settingRecordVedioHeight = @"RecordVedioHeight";
        private static string _settingNeedWaitForVedioUploaded = @"NeedWaitForVedioUploaded";

        private static string _settingAutoDeleteResultFile = @"AutoDeleteResultFile";
        private static string _settingAutoDeleteResultFileExpireDays = @"AutoDeleteResultFileExpireDays";

        /// <summary>
        /// 保存当前应用系统的配置信息（对App.config文件进行操作）
        /// </summary>
        public static void SaveAppSettingConfig(NTAppSetting appSetting)
        {
            // A null object saves nothing and leaves the configuration file untouched.
            if (appSetting == null) return;

            //创建(按照当前用户级)配置对象（如果文件不存在则按照默认设置创建它）
            // ConfigurationUserLevel.None opens the executable's own .config file, not a per-user
            // file, so changes affect every user and need write access to the program folder.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // bool.ToString writes "True" or "False", and bool.TryParse accepts either when the
            // value is read back.
            WriteAppSettingConfig(config, _settingInDebug, appSetting.InDebug.ToString());

            // Enum.GetName gives the member name, such as High. For a value with no named member
            // it returns null. The writer stores that as an empty string, and the reader then
            // falls back to High.
            string strPerf = Enum.GetName(typeof(EPerformance), appSetting.Performance);
            WriteAppSettingConfig(config, _settingPerformance, strPerf);
            // String settings are stored as given. A null one is stored as an empty string and
            // comes back as an empty string, not null.
            WriteAppSettingConfig(config, _settingLanguage, appSetting.Language);
            WriteAppSettingConfig(config, _settingBodyDevice, appSetting.BodyDevice);
            // Once this save is refreshed below, a new ProgramName moves the roaming root used by
            // every path getter and by the registration reader and writer.
            WriteAppSettingConfig(config, _settingProgramName, appSetting.ProgramName);
            WriteAppSettingConfig(config, _settingResourceURL, appSetting.ResourceURL);
            WriteAppSettingConfig(config, _settingApplicationURL, appSetting.ApplicationURL);
            WriteAppSettingConfig(config, _settingPackagerVersion, appSetting.PackagerVersion);
            WriteAppSettingConfig(config, _settingMessageServiceProvider, appSetting.MessageServiceProvider);
            WriteAppSettingConfig(config, _settingMessageServiceHost, appSetting.MessageServiceHost);
            // The port is written as decimal text. If that text fails int.TryParse when read back,
            // the port stays at 0.
            WriteAppSettingConfig(config, _settingMessageServicePort, appSetting.MessageServicePort.ToString());
            WriteAppSettingConfig(config, _settingMessageServiceURL, appSetting.MessageServiceURL);

            WriteAppSettingConfig(config, _settingFaceInput, appSetting.FaceInput.ToString());
            WriteAppSettingConfig(config, _settingFaceRecognizerName, appSetting.FaceRecognizerName);
            WriteAppSettingConfig(config, _settingSpeechInput, appSetting.SpeechInput.ToString());
            WriteAppSettingConfig(config, _settingSpeechRecognizerName, appSetting.SpeechRecognizerName);
            WriteAppSettingConfig(config, _settingSkeletonColor, appSetting.SkeletonColor);
            WriteAppSettingConfig(config, _settingSkeletonColorPreview, appSetting.SkeletonColorPreview);
            WriteAppSettingConfig(config, _settingDiskStorage, appSetting.DiskStorage.ToString());
            WriteAppSettingConfig(config, _settingDiskStorageFolderPath, appSetting.DiskStorageFolderPath);
            WriteAppSettingConfig(config, _settingAvailablePlugins, appSetting.AvailablePluginsDescription);

            WriteAppSettingConfig(config, _settingCheckPosture, appSetting.CheckPosture.ToString());
            WriteAppSettingConfig(config, _settingCheckMultiple, appSetting.CheckMultiple.ToString());

            WriteAppSettingConfig(config, _settingPostureVerticalOffset, appSetting.PostureVerticalOffset.ToString());
            WriteAppSettingConfig(config, _settingPostureHorizontalOffset, appSetting.PostureHorizontalOffset.ToString());
            WriteAppSettingConfig(config, _settingPostureDispalyScaleRate, appSetting.PostureDispalyScaleRate.ToString());

            WriteAppSettingConfig(config, _settingVedioCountdown, appSetting.VedioCountdown.ToString());
            WriteAppSettingConfig(config, _settingVedioCountdownSeconds, appSetting.VedioCountdownSeconds.ToString());

            WriteAppSettingConfig(config, _settingConfirmEnabled, appSetting.ConfirmEnabled.ToString());
            WriteAppSettingConfig(config, _settingConfirmCountdown, appSetting.ConfirmCountdown.ToString());
            WriteAppSettingConfig(config, _settingConfirmCountdownSeconds, appSetting.ConfirmCountdownSeconds.ToString());
            WriteAppSettingConfig(config, _settingVoicePromptEnabled, appSetting.VoicePromptEnabled.ToString());
            WriteAppSettingConfig(config, _settingStartWhenLoginConfirmed, appSetting.StartWhenLoginConfirmed.ToString());
            WriteAppSettingConfig(config, _settingUpdateResourceWhenStart, appSetting.UpdateResourceWhenStart.ToString());

            WriteAppSettingConfig(config, _settingInterposeEnabled, appSetting.InterposeEnabled.ToString());
            WriteAppSettingConfig(config, _settingInterposeSkipAction, appSetting.InterposeSkipAction.ToString());
            WriteAppSettingConfig(config, _settingInterposeConfirmAction, appSetting.InterposeConfirmAction.ToString());

            WriteAppSettingConfig(config, _settingAutoCloseReportSeconds, appSetting.AutoCloseReportSeconds.ToString());
            WriteAppSettingConfig(config, _settingAutoCloseMessageSeconds, appSetting.AutoCloseMessageSeconds.ToString());
            WriteAppSettingConfig(config, _settingUseInternalBrowser, appSetting.UseInternalBrowser.ToString());
            WriteAppSettingConfig(config, _settingAutoOpenReportWhenFinish, appSetting.AutoOpenReportWhenFinish.ToString());

            WriteAppSettingConfig(config, _settingRecordVedio, appSetting.RecordVedio.ToString());
            // Frame rate and size are written as plain ints. When read back, each one falls back
            // to its own default (10, 960, 540) if its text fails to parse.
            WriteAppSettingConfig(config, _settingRecordVedioFPS, appSetting.RecordVedioFPS.ToString());
            WriteAppSettingConfig(config, _settingRecordVedioWidth, appSetting.RecordVedioWidth.ToString());
            WriteAppSettingConfig(config, _settingRecordVedioHeight, appSetting.RecordVedioHeight.ToString());
            WriteAppSettingConfig(config, _settingNeedWaitForVedioUploaded, appSetting.NeedWaitForVedioUploaded.ToString());

            WriteAppSettingConfig(config, _settingAutoDeleteResultFile, appSetting.AutoDeleteResultFile.ToString());
            WriteAppSettingConfig(config, _settingAutoDeleteResultFileExpireDays, appSetting.AutoDeleteResultFileExpireDays.ToString());

            //保存对配置节的修改
            config.Save();
            // Drop the cached section so that later reads and paths see the saved values
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 读取当前应用系统的配置信息（读取App.config文件）
        /// </summary>
        public static void ReadAppSettingConfig(out NTAppSetting appSetting)
        {
            //通过key来获取val的值
            KeyValueConfigurationCollection configs = new KeyValueConfigurationCollection();
            // This reads the cached appSettings of the running process; SaveAppSettingConfig
            // refreshes that section, so values it saved in the same run appear here.
            foreach (string key in ConfigurationManager.AppSettings.Keys)
            {
                // Copies each key so the shared overload can parse it. That overload can equally
                // take the Settings collection of any Configuration object.
                configs.Add(key, ConfigurationManager.AppSettings[key]);
            }
            ReadAppSettingConfig(configs, out appSetting);
        }

        /// <summary>
        /// 从配置实体读取当前应用系统的配置信息
        /// </summary>
        /// <param name="configurations">配置实体列表</param>
        /// <param name="appSetting">配置信息实体</param>
        public static void ReadAppSettingConfig(KeyValueConfigurationCollection configurations, out NTAppSetting appSetting)
        {
            // A new object on every call. Each block below sets a default first and overwrites it
            // only when the key exists and its text parses.
            appSetting = new NTAppSetting();

            //读取调试开关
            appSetting.InDebug = false;
            bool inDebug;
            // The indexer returns null for a missing key, and ?. passes that null on to TryParse,
            // which fails and keeps the default. Example: no InDebug key gives false, "true" or
            // "True" gives true, and "yes" gives false.
            string strInDebug = configurations[_settingInDebug]?.Value;
            if (bool.TryParse(strInDebug, out inDebug)) appSetting.InDebug = inDebug;

            //读取性能等级
            appSetting.Performance = EPerformance.High;
            EPerformance performance;
            string strPerformance = configurations[_settingPerformance]?.Value;
            // This Enum.TryParse overload is case-sensitive and also accepts numeric text. "high"
            // therefore keeps the default High, while a number is taken as the enum's underlying
            // value even when no member has that value.
            if (Enum.TryParse<EPerformance>(strPerformance, out performance)) appSetting.Performance = performance;

            // Plain strings are taken as stored, with no default. A missing key gives null and an
            // empty stored value gives an empty string.
            appSetting.Language = configurations[_settingLanguage]?.Value;
            appSetting.BodyDevice = configurations[_settingBodyDevice]?.Value;
            appSetting.ProgramName = configurations[_settingProgramName]?.Value;
            appSetting.ResourceURL = configurations[_settingResourceURL]?.Value;
            appSetting.ApplicationURL = configurations[_settingApplicationURL]?.Value;
            appSetting.PackagerVersion = configurations[_settingPackagerVersion]?.Value;

            //消息推送服务设置
            appSetting.MessageServicePort = 0;
            // These resets are overwritten just below. Only the port keeps its reset value of 0
            // when its key is absent or its text does not parse.
            appSetting.MessageServiceHost = null;
            appSetting.MessageServiceURL = null;
            appSetting.MessageServiceProvider = null;

            appSetting.MessageServiceProvider = configurations[_settingMessageServiceProvider]?.Value;
            appSetting.MessageServiceHost = configurations[_settingMessageServiceHost]?.Value;
            appSetting.MessageServiceURL = configurations[_settingMessageServiceURL]?.Value;

            int messageServicePort;
            string strMessageServicePort = configurations[_settingMessageServicePort]?.Value;
            // Example: "8080" gives 8080, while "" or "80a" leaves the port at 0. No range check
            // is made.
            if (int.TryParse(strMessageServicePort, out messageServicePort)) appSetting.MessageServicePort = messageServicePort;

            //读取人脸识别引擎设置
            appSetting.FaceInput = false;
            appSetting.FaceRecognizerName = null;
            bool faceInput;
            string strFaceInput = configurations[_settingFaceInput]?.Value;
            if (bool.TryParse(strFaceInput, out faceInput)) appSetting.FaceInput = faceInput;
            appSetting.FaceRecognizerName = configurations[_settingFaceRecognizerName]?.Value;

            //读取语音识别引擎设置
            appSetting.SpeechInput = false;
            appSetting.SpeechRecognizerName = null;
            bool speechInput;
            string strSpeechInput = configurations[_settingSpeechInput]?.Value;
            if (bool.TryParse(strSpeechInput, out speechInput)) appSetting.SpeechInput = speechInput;
            appSetting.SpeechRecognizerName = configurations[_settingSpeechRecognizerName]?.Value;

            appSetting.SkeletonColor = configurations[_settingSkeletonColor]?.Value;
            appSetting.SkeletonColorPreview = configurations[_settingSkeletonColorPreview]?.Value;

            appSetting.DiskStorage = false;
            appSetting.DiskStorageFolderPath = null;
            bool diskStorage;
            string strDiskStorage = configurations[_settingDiskStorage]?.Value;
            if (bool.TryParse(strDiskStorage, out diskStorage)) appSetting.DiskStorage = diskStorage;
            appSetting.DiskStorageFolderPath = configurations[_settingDiskStorageFolderPath]?.Value;

            string strAvailablePlugins = configurations[_settingAvailablePlugins]?.Value;
            // The parse helper gets null when the key is absent. What it returns in that case is
            // decided by NTAppSetting.
            appSetting.AvailablePlugins = NTAppSetting.ParseAvailablePlugins(strAvailablePlugins);

            appSetting.VedioCountdown = false;
            appSetting.VedioCountdownSeconds = 3;
            bool vedioCountdown; int vedioCountdownSeconds;
            string strVedioCountdown = configurations[_settingVedioCountdown]?.Value;
            string strVedioCountdownSeconds = configurations[_settingVedioCountdownSeconds]?.Value;
            if (bool.TryParse(strVedioCountdown, out vedioCountdown)) appSetting.VedioCountdown = vedioCountdown;
            // Each value falls back on its own. VedioCountdown "true" with VedioCountdownSeconds
            // "abc" gives true and 3. No range check is made, so "-5" is kept as -5.
            if (int.TryParse(strVedioCountdownSeconds, out vedioCountdownSeconds)) appSetting.VedioCountdownSeconds = vedioCountdownSeconds;

            appSetting.ConfirmEnabled = true;
            appSetting.ConfirmCountdown = false;
            // ConfirmEnabled defaults to true, while ConfirmCountdown defaults to false. Each of
            // the three confirm values parses and falls back on its own.
            appSetting.ConfirmCountdownSeconds = 3;
            bool confirmEnabled, confirmCountdown; int confirmCountdownSeconds;
            string strConfirmEnabled = configurations[_settingConfirmEnabled]?.Value;
            string strConfirmCountdown = configurations[_settingConfirmCountdown]?.Value;
            string strConfirmCountdownSeconds = configurations[_settingConfirmCountdownSeconds]?.Value;
            if (bool.TryParse(strConfirmEnabled, out confirmEnabled)) appSetting.ConfirmEnabled = confirmEnabled;
            if (bool.TryParse(strConfirmCountdown, out confirmCountdown)) appSetting.ConfirmCountdown = confirmCountdown;
            if (int.TryParse(strConfirmCountdownSeconds, out confirmCountdownSeconds)) appSetting.ConfirmCountdownSeconds = confirmCountdownSeconds;

            appSetting.CheckPosture = true;
            appSetting.CheckMultiple = true;
            appSetting.PostureVerticalOffset = 0.0;
            appSetting.PostureHorizontalOffset = 0.0;
            // The scale rate defaults to 1.0 and both offsets to 0.0. Both posture checks default
            // to true.
            appSetting.PostureDispalyScaleRate = 1.0;
            bool checkPosture, checkMultiple; double postureVerticalOffset, postureHorizontalOffset, postureDispalyScaleRate;
            string strCheckPosture = configurations[_settingCheckPosture]?.Value;
            string strCheckMultiple = configurations[_settingCheckMultiple]?.Value;
            string strPostureVerticalOffset = configurations[_settingPostureVerticalOffset]?.Value;
            string strPostureHorizontalOffset = configurations[_settingPostureHorizontalOffset]?.Value;
            string strPostureDispalyScaleRate = configurations[_settingPostureDispalyScaleRate]?.Value;
            if (bool.TryParse(strCheckPosture, out checkPosture)) appSetting.CheckPosture = checkPosture;
            if (bool.TryParse(strCheckMultiple, out checkMultiple)) appSetting.CheckMultiple = checkMultiple;
            if (double.TryParse(strPostureVerticalOffset, out postureVerticalOffset)) appSetting.PostureVerticalOffset = postureVerticalOffset;
            if (double.TryParse(strPostureHorizontalOffset, out postureHorizontalOffset)) appSetting.PostureHorizontalOffset = postureHorizontalOffset;
            if (double.TryParse(strPostureDispalyScaleRate, out postureDispalyScaleRate)) appSetting.PostureDispalyScaleRate = postureDispalyScaleRate;

            // VoicePromptEnabled is also true by default, unlike StartWhenLoginConfirmed and
            // UpdateResourceWhenStart below, which default to false.
            appSetting.VoicePromptEnabled = true;
            bool voicePromptEnabled;
            string strVoicePromptEnabled = configurations[_settingVoicePromptEnabled]?.Value;
            if (bool.TryParse(strVoicePromptEnabled, out voicePromptEnabled)) appSetting.VoicePromptEnabled = voicePromptEnabled;

            appSetting.StartWhenLoginConfirmed = false;
            bool startWhenLoginConfirmed;
            string strStartWhenLoginConfirmed = configurations[_settingStartWhenLoginConfirmed]?.Value;
            if (bool.TryParse(strStartWhenLoginConfirmed, out startWhenLoginConfirmed)) appSetting.StartWhenLoginConfirmed = startWhenLoginConfirmed;

            appSetting.UpdateResourceWhenStart = false;
            bool updateResourceWhenStart;
            string strUpdateResourceWhenStart = configurations[_settingUpdateResourceWhenStart]?.Value;
            if (bool.TryParse(strUpdateResourceWhenStart, out updateResourceWhenStart)) appSetting.UpdateResourceWhenStart = updateResourceWhenStart;

            appSetting.InterposeEnabled = false;
            appSetting.InterposeSkipAction = false;
            appSetting.InterposeConfirmAction = false;
            bool interposeEnabled, interposeSkipAction, interposeConfirmAction;
            string strInterposeEnabled = configurations[_settingInterposeEnabled]?.Value;
            string strInterposeSkipAction = configurations[_settingInterposeSkipAction]?.Value;
            string strInterposeConfirmAction = configurations[_settingInterposeConfirmAction]?.Value;
            if (bool.TryParse(strInterposeEnabled, out interposeEnabled)) appSetting.InterposeEnabled = interposeEnabled;
            if (bool.TryParse(strInterposeSkipAction, out interposeSkipAction)) appSetting.InterposeSkipAction = interposeSkipAction;
            if (bool.TryParse(strInterposeConfirmAction, out interposeConfirmAction)) appSetting.InterposeConfirmAction = interposeConfirmAction;

            // Both auto-close timers default to -1. int.TryParse accepts any signed value, so
            // whatever number is stored, including negatives, is kept as it is.
            appSetting.AutoCloseReportSeconds = -1;
            appSetting.AutoCloseMessageSeconds = -1;
            appSetting.UseInternalBrowser = false;
            appSetting.AutoOpenReportWhenFinish = false;
            int autoCloseReportSeconds, autoCloseMessageSeconds;
            bool useInternalBrowser, autoOpenReportWhenFinish;
            string strAutoCloseReportSeconds = configurations[_settingAutoCloseReportSeconds]?.Value;
            string strAutoCloseMessageSeconds = configurations[_settingAutoCloseMessageSeconds]?.Value;
            string strUseInternalBrowser = configurations[_settingUseInternalBrowser]?.Value;
            string strAutoOpenReportWhenFinish = configurations[_settingAutoOpenReportWhenFinish]?.Value;
            if (int.TryParse(strAutoCloseReportSeconds, out autoCloseReportSeconds)) appSetting.AutoCloseReportSeconds = autoCloseReportSeconds;
            if (int.TryParse(strAutoCloseMessageSeconds, out autoCloseMessageSeconds)) appSetting.AutoCloseMessageSeconds = autoCloseMessageSeconds;
            if (bool.TryParse(strUseInternalBrowser, out useInternalBrowser)) appSetting.UseInternalBrowser = useInternalBrowser;
            if (bool.TryParse(strAutoOpenReportWhenFinish, out autoOpenReportWhenFinish)) appSetting.AutoOpenReportWhenFinish = autoOpenReportWhenFinish;

            appSetting.RecordVedio = false;
            appSetting.RecordVedioFPS = 10;
            appSetting.RecordVedioWidth = 960;
            // Default recording is 10 fps at 960×540, with recording off. Each of the three
            // numbers is parsed separately, so one bad value does not reset the others.
            appSetting.RecordVedioHeight = 540;
            appSetting.NeedWaitForVedioUploaded = false;
            bool recordVedio, needWaitForVedioUploaded; int recordVedioFPS, recordVedioWidth, recordVedioHeight;
            string strRecordVedio = configurations[_settingRecordVedio]?.Value;
            string strRecordVedioFPS = configurations[_settingRecordVedioFPS]?.Value;
            string strRecordVedioWidth = configurations[_settingRecordVedioWidth]?.Value;
            string strRecordVedioHeight = configurations[_settingRecordVedioHeight]?.Value;
            string strNeedWaitForVedioUploaded = configurations[_settingNeedWaitForVedioUploaded]?.Value;
            if (bool.TryParse(strRecordVedio, out recordVedio)) appSetting.RecordVedio = recordVedio;
            if (int.TryParse(strRecordVedioFPS, out recordVedioFPS)) appSetting.RecordVedioFPS = recordVedioFPS;
            if (int.TryParse(strRecordVedioWidth, out recordVedioWidth)) appSetting.RecordVedioWidth = recordVedioWidth;
            if (int.TryParse(strRecordVedioHeight, out recordVedioHeight)) appSetting.RecordVedioHeight = recordVedioHeight;
            if (bool.TryParse(strNeedWaitForVedioUploaded, out needWaitForVedioUploaded)) appSetting.NeedWaitForVedioUploaded = needWaitForVedioUploaded;

            appSetting.AutoDeleteResultFile = false;
            // The expiry defaults to 7 days. Like the other ints, it is read without a range
            // check, so "0" or "-1" come back as 0 and -1.
            appSetting.AutoDeleteResultFileExpireDays = 7;
            bool autoDeleteResultFile; int autoDeleteResultFileExpireDays;
            string strAutoDeleteResultFile = configurations[_settingAutoDeleteResultFile]?.Value;
            string strAutoDeleteResultFileExpireDays = configurations[_settingAutoDeleteResultFileExpireDays]?.Value;
            if (bool.TryParse(strAutoDeleteResultFile, out autoDeleteResultFile)) appSetting.AutoDeleteResultFile = autoDeleteResultFile;
            if (int.TryParse(strAutoDeleteResultFileExpireDays, out autoDeleteResultFileExpireDays)) appSetting.AutoDeleteResultFileExpireDays = autoDeleteResultFileExpireDays;
        }

        /// <summary>
        /// 保存键值到Configuration对象中
        /// </summary>
        /// <param name="configuration">配置上下文对象</param>
        /// <param name="settingKey">配置参数名</param>
        /// <param name="settingValue">配置参数值</param>
        private static void WriteAppSettingConfig(Configuration configuration, string settingKey, string settingValue)
        {
            // A null configuration or an empty key is skipped without an error. Each caller in
            // this class passes a non-empty key constant.
            if ((configuration == null) || string.IsNullOrEmpty(settingKey)) return;

            // The Settings indexer gives null for an unknown key. A key missing from the file is
            // therefore added, and an existing one has its value replaced in place.
            if (configuration.AppSettings.Settings[settingKey] == null)
            {
                // Both branches store null as an empty string, so no key is ever written without a
                // value.
                configuration.AppSettings.Settings.Add(settingKey, settingValue ?? string.Empty);
            }
            else
            {
                configuration.AppSettings.Settings[settingKey].Value = settingValue ?? string.Empty;
            }
        }

        #endregion
    }
}
