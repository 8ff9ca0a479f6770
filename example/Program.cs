/*
 * Walks through NTAppConfig end to end. It reads the App.config settings, changes Language, saves,
 * and reads the settings back into a fresh object. It then builds a registration record from shop
 * and franchiser master data and this terminal's device ID, and saves and rereads it. It ends by
 * printing paths and versions, and the text of an error report built from a caught exception.
 */
using System;
using CYTELOR.Entity;

// Settings, as the program reads them from its App.config
NTAppConfig.ReadAppSettingConfig(out NTAppSetting setting);
Console.WriteLine($"ProgramName: {setting.ProgramName}, Performance: {setting.Performance}, RecordVedioFPS: {setting.RecordVedioFPS}");
Console.WriteLine($"AvailablePlugins: {setting.AvailablePlugins.Count} ({string.Join(", ", setting.AvailablePlugins.ConvertAll(p => p.Name + " " + p.Version))})");

// Change one, save and read back
setting.Language = "en-US";
NTAppConfig.SaveAppSettingConfig(setting);
// Read into a new variable so the printed Language comes from what was stored, not from the object
// just changed.
NTAppConfig.ReadAppSettingConfig(out NTAppSetting saved);
Console.WriteLine($"Language after save: {saved.Language}");

// Registration record from master data
NTShopInfo shop = new NTShopInfo("S01", "Taipei Shop", "1 Main Road", new NTSceneInfo("C01", "GYM"));
NTFranchiserInfo franchiser = new NTFranchiserInfo("F01", "North Franchise", new[] { shop });
NTAppConfig.GetDeviceID(out string deviceID);
NTAppRegist regist = new NTAppRegist
{
    Token = "token-123",
    DeviceID = deviceID,
    RegisterCode = "REG-001",
    RegistDate = DateTime.Today,
    ExpireDate = DateTime.Today.AddYears(1),
    RegisterShop = new NTAppRegistShopInfo(shop),
    FranchiserInfo = new NTAppRegistFranchiserInfo(franchiser)
};
NTAppConfig.SaveAppRegistConfig(regist);
NTAppConfig.ReadAppRegistConfig(out NTAppRegist read);
// The ?. guards matter because a read can give a null shop, for example when the saved shop name
// was empty.
Console.WriteLine($"Registration: {read.RegisterCode} device {read.DeviceID} until {read.ExpireDate:yyyy-MM-dd}, shop {read.RegisterShop?.Name} scene {read.RegisterShop?.SceneInfo?.Code}, franchiser {read.FranchiserInfo?.Name}");

// Files and versions
Console.WriteLine($"Roaming root: {NTAppConfig.GetRoamingRootPath()}");
Console.WriteLine($"ffmpeg: {NTAppConfig.GetAppFFmpegFileFullPath()}");
NTAppConfig.GetVersion(out string version);
NTAppConfig.GetResourceVersion(out string resVersion);
Console.WriteLine($"Version: {version}, resource version: {resVersion}");

// Error report
try
{
    // Thrown rather than just constructed, so the exception carries a stack trace for the report.
    throw new InvalidOperationException("Camera not found");
}
catch (Exception ex)
{
    // ExceptionMessage starts with a "Feedback:" line, then the exception type and its message,
    // each on its own line.
    Console.WriteLine(new NTErrorReport(version, Environment.OSVersion.ToString(), ex).ExceptionMessage);
}
