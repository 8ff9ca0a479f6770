/*
 * Checks that a registration record saved to the roaming folder is stored without its token in
 * plain text and reads back field for field. It checks that a file copied from another roaming
 * folder reads as defaults instead of throwing, and that an empty shop name drops the shop on
 * read. It also checks that the registration shop and franchiser objects copy their values out of
 * master data. Each file test runs inside its own TempRoamingFolder.
 */
using System;
using System.IO;
using Xunit;

namespace CYTELOR.Entity.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Only the shop name varies, so one test can pass an empty name; the register shop and the
        /// franchiser are built from the same shop.
        /// </summary>
        private static NTAppRegist CreateRegist(string shopName)
        {
            NTShopInfo shop = new NTShopInfo("S01", shopName, "1 Main Road", new NTSceneInfo("C01", "GYM"));
            return new NTAppRegist
            {
                Token = "secret-token",
                DeviceID = "device-1",
                RegisterCode = "REG-001",
                RegistDate = new DateTime(2026, 12, 1, 9, 30, 0),
                ExpireDate = new DateTime(2027, 12, 1),
                RegisterShop = new NTAppRegistShopInfo(shop),
                FranchiserInfo = new NTAppRegistFranchiserInfo(new NTFranchiserInfo("F01", "North", new[] { shop }))
            };
        }

        [Fact]
        public void SavedRegistrationIsEncryptedAndReadBack()
        {
            using (new TempRoamingFolder())
            {
                NTAppConfig.SaveAppRegistConfig(CreateRegist("Taipei Shop"));
                NTAppConfig.ReadAppRegistConfig(out NTAppRegist read);

                // The raw file must not contain the token, while the read must return it.
                Assert.DoesNotContain("secret-token", File.ReadAllText(NTAppConfig.GetAppRegistrationFileFullPath()));
                Assert.Equal("secret-token", read.Token);
                Assert.Equal("device-1", read.DeviceID);
                Assert.Equal("REG-001", read.RegisterCode);
                // RegistDate carries a time of day, so this check covers more than the date part.
                Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), read.RegistDate);
                Assert.Equal(new DateTime(2027, 12, 1), read.ExpireDate);
                Assert.Equal(new[] { "S01", "Taipei Shop", "1 Main Road", "C01", "GYM" },
                    new[] { read.RegisterShop.ID, read.RegisterShop.Name, read.RegisterShop.Address, read.RegisterShop.SceneInfo.ID, read.RegisterShop.SceneInfo.Code });
                Assert.Equal("F01", read.FranchiserInfo.ID);
                Assert.Equal("North", read.FranchiserInfo.Name);
            }
        }

        [Fact]
        public void RegistrationEncryptedForAnotherPathReadsAsDefaults()
        {
            string cipherText;
            using (new TempRoamingFolder())
            {
                NTAppConfig.SaveAppRegistConfig(CreateRegist("Taipei Shop"));
                // The ciphertext is kept past Dispose, which deletes the first folder.
                cipherText = File.ReadAllText(NTAppConfig.GetAppRegistrationFileFullPath());
            }
            using (new TempRoamingFolder())
            {
                string path = NTAppConfig.GetAppRegistrationFileFullPath();
                // The second temporary folder is empty, so the file's folder has to exist before
                // the copy is written.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, cipherText);

                // The read is expected to succeed and leave the record at its defaults.
                NTAppConfig.ReadAppRegistConfig(out NTAppRegist read);

                Assert.Null(read.Token);
                Assert.Null(read.RegisterShop);
                Assert.Equal(default(DateTime), read.ExpireDate);
            }
        }

        [Fact]
        public void ShopWithEmptyNameIsDroppedOnRead()
        {
            using (new TempRoamingFolder())
            {
                NTAppConfig.SaveAppRegistConfig(CreateRegist(""));
                NTAppConfig.ReadAppRegistConfig(out NTAppRegist read);

                Assert.Null(read.RegisterShop);
                // The fields other than the shop survive, so only the shop is dropped.
                Assert.Equal("REG-001", read.RegisterCode);
            }
        }

        [Fact]
        public void SavingNullRegistrationThrows()
        {
            // Unlike SaveAppSettingConfig, this rejects a null argument.
            Assert.Throws<ArgumentNullException>(() => NTAppConfig.SaveAppRegistConfig(null));
        }

        [Fact]
        public void RegistrationDataIsCopiedFromMasterData()
        {
            NTSceneInfo scene = new NTSceneInfo("C01", "GYM");
            NTShopInfo shop = new NTShopInfo("S01", "Taipei Shop", "1 Main Road", scene);

            NTAppRegistShopInfo registShop = new NTAppRegistShopInfo(shop);
            NTAppRegistFranchiserInfo registFranchiser = new NTAppRegistFranchiserInfo(new NTFranchiserInfo("F01", "North", new[] { shop }));
            // Changed after the copy; the asserts still expect "GYM", so the scene values were
            // copied, not referenced.
            scene.Code = "CHANGED";

            Assert.Equal(new[] { "S01", "Taipei Shop", "1 Main Road", "C01", "GYM" },
                new[] { registShop.ID, registShop.Name, registShop.Address, registShop.SceneInfo.ID, registShop.SceneInfo.Code });
            Assert.Null(new NTAppRegistShopInfo(new NTShopInfo("S02", "No Scene", null, null)).SceneInfo);
            Assert.Equal("F01", registFranchiser.ID);
            Assert.Equal("North", registFranchiser.Name);
        }
    }
}
