using System.Collections.Generic;
using System.Linq;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;
using W = SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue;

namespace SoapController.Tests
{
    /// <summary>Every HPSoapController job against the device stand-in.</summary>
    public class HPSoapControllerTests
    {
        private static HPSoapController Connect(StandIn device, DeviceSettingsValue.AUTHENTICATION_TYPE authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.NO_AUTHENTICATION)
        {
            HPSoapController controller = new HPSoapController(device.Device(authtype), device.Port);
            Assert.True(controller.InitProc());
            return controller;
        }

        /// <summary>
        /// Fills the destination, the index items, the image mode and all three settings groups.
        /// SetWorkflowDataRegistersAWorkflowThatReadsBackWhole can then compare each part after the
        /// device has stored it. No SharePassword is set here, so callers that need a protected
        /// workflow set one themselves.
        /// </summary>
        internal static W FullWorkflow(string name)
        {
            W workflow = new W();
            workflow.WorkflowName = name;
            workflow.OwnerName = "owner";
            workflow.PublicityData = W.Publicity.Published;
            workflow.IPAddress = "fileserver.local";
            workflow.ShareFolder = "scans/" + name;
            workflow.LoginUserName = "scanner";
            workflow.LoginPassword = "folder-secret";
            // There are four items, one for each index category. Only the first, ItemSelection,
            // carries choices and on/off flags. The round-trip test reads those back from
            // WorkFlowList[0], so this item has to stay first.
            workflow.WorkFlowList = new List<W.WorkflowData>
            {
                new W.WorkflowData { indexCategory = W.IndexCategory.ItemSelection, sItemName = "Department", sInstructionMessage = "Pick one",
                    bMultipleSelected = W.OnOff.On, bMustSelect = W.OnOff.Off, bNewItem = W.OnOff.On, itemDataList = new List<string> { "Sales", "Support" } },
                new W.WorkflowData { indexCategory = W.IndexCategory.EnterComment, sItemName = "Comment", sInstructionMessage = "Say why", itemDataList = new List<string>() },
                new W.WorkflowData { indexCategory = W.IndexCategory.EnterNumber, sItemName = "Invoice", sInstructionMessage = "Number", itemDataList = new List<string>() },
                new W.WorkflowData { indexCategory = W.IndexCategory.SettingDataAndTime, sItemName = "Date", sInstructionMessage = "When", itemDataList = new List<string>() },
            };
            workflow.ImageModeData = W.ImageMode.FullColor;
            workflow.CommonSettingsData = new W.CommonSettings
            {
                resolution = W.Resolution.Resolution300X300, bOutputPerPage = W.OnOff.On, sFileName = "scan", bContinueScan = W.OnOff.Off,
                originalOrientation = W.OriginalOrientation.TopEdgeLeft, originalSize = W.OriginalSize.A4, duplexMode = W.DuplexMode.Duplex,
                exposureLevel = W.ExposureLevel.POSITIVE_1, sendingSize = W.SendingSize.A4,
            };
            workflow.BlackAndWhiteData = new W.BlackAndWhite { fileType = W.FileType.TIFF, originalImage = W.OriginalImage.TEXT };
            workflow.ColorGrayscaleData = new W.ColorGrayscale { fileType = W.FileType.JPEG, jpegImage = W.JpegImage.POSITIVE_3, originalImage = W.OriginalImage.PHOTO };
            return workflow;
        }

        [Fact]
        public void InitProcLogsInAsTheSettingsAskOrAsTheDeviceReports()
        {
            using (StandIn device = StandIn.Start(o => o.Auth = "network"))
            {
                Assert.NotEqual("", Connect(device, DeviceSettingsValue.AUTHENTICATION_TYPE.NO_AUTHENTICATION).UserToken);
                Assert.NotEqual("", Connect(device, DeviceSettingsValue.AUTHENTICATION_TYPE.NETWORK_AUTHENTICATION).UserToken);
                Assert.NotEqual("", Connect(device, DeviceSettingsValue.AUTHENTICATION_TYPE.MFP).UserToken);
                HPSoapController wrong = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP, "wrong"), device.Port);
                Assert.Throws<SoapControllerException>(() => wrong.InitProc());
            }
            // With authentication off on the device, MFP settings end with an empty token. The
            // controller therefore follows the status the device reports, not the type in the
            // settings.
            using (StandIn device = StandIn.Start(o => o.Auth = "off"))
            {
                Assert.Equal("", Connect(device, DeviceSettingsValue.AUTHENTICATION_TYPE.MFP).UserToken);
            }
        }

        [Fact]
        public void GetServiceInformationGivesModelVersionAndAFreshChallenge()
        {
            using (StandIn device = StandIn.Start(o => { o.ModelName = "MFP 9000"; o.Version = "2.5"; }))
            {
                HPSoapController controller = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP), device.Port);
                ServiceInformation first = controller.GetServiceInformation();
                ServiceInformation second = controller.GetServiceInformation();
                Assert.Equal("MFP 9000", first.sModelName);
                Assert.Equal("2.5", first.sVersion);
                Assert.Equal(device.Options.ReleaseDate, first.sReleaseData);
                Assert.NotEmpty(first.sInformation);
                Assert.NotEqual(first.sInformation, second.sInformation);
            }
            // A fault that has no subcode must still become a SoapControllerException. Its SubCode
            // stays null and the fault's reason text is carried over as Reason.
            using (StandIn device = StandIn.StartFaultingWithoutSubcode())
            {
                HPSoapController controller = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP), device.Port);
                SoapControllerException fault = Assert.Throws<SoapControllerException>(() => controller.GetServiceInformation());
                Assert.Null(fault.SubCode);
                Assert.Equal("Internal error", fault.Reason);
            }
        }

        [Theory]
        [InlineData("local", AuthenticationStatus.LOCAL)]
        [InlineData("network", AuthenticationStatus.NETWORK)]
        [InlineData("off", AuthenticationStatus.OFF)]
        public void GetAuthStatusMapsTheDeviceStatus(string auth, AuthenticationStatus expected)
        {
            using (StandIn device = StandIn.Start(o => o.Auth = auth))
            {
                // Starts from a value that differs from the expected one, so the assertion can
                // only pass if GetAuthStatus writes through the ref. For example, with expected
                // LOCAL it starts at OFF, and with expected NETWORK it starts at LOCAL.
                AuthenticationStatus status = AuthenticationStatus.LOCAL == expected ? AuthenticationStatus.OFF : AuthenticationStatus.LOCAL;
                new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP), device.Port).GetAuthStatus(ref status);
                Assert.Equal(expected, status);
            }
        }

        [Fact]
        public void LoginAnswersTheChallengeAndRefusesAWrongPasswordOrNoUser()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP), device.Port);
                // The challenge comes from the same controller, and every Login below reuses it.
                string challenge = controller.GetServiceInformation().sInformation;
                Assert.False(controller.Login(new UserInfo { loginUserName = "", password = "secret" }, AuthenticationStatus.LOCAL, challenge));
                SoapControllerException refused = Assert.Throws<SoapControllerException>(
                    () => controller.Login(new UserInfo { loginUserName = "admin", password = "wrong" }, AuthenticationStatus.LOCAL, challenge));
                Assert.Equal("RESULT_CODE_ERROR", refused.ResultCode);
                Assert.True(controller.Login(new UserInfo { loginUserName = "admin", password = "secret" }, AuthenticationStatus.LOCAL, challenge));
                // A successful login leaves a 32-character token on the controller.
                Assert.Equal(32, controller.UserToken.Length);
            }
        }

        [Fact]
        public void LogoutEndsTheDeviceSession()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                Assert.True(controller.Logout());
                SoapControllerException refused = Assert.Throws<SoapControllerException>(() => controller.GetWorkflowCount());
                Assert.Equal("InvalidSecurityToken", refused.SubCode);
            }
        }

        [Fact]
        public void GetUserInfomationReadsTheLoggedInUser()
        {
            using (StandIn device = StandIn.Start(o => { o.AccessLevel = "DEFAULT_ADMINISTRATOR"; o.Email = "boss@example.test"; }))
            {
                UserInformation user = new UserInformation();
                Connect(device).GetUserInfomation(ref user);
                Assert.Equal(AccessLevel.DefaultAdmin, user.accessLevel);
                Assert.Equal("admin", user.sUserName);
                Assert.Equal("boss@example.test", user.sEmailAddress);
            }
        }

        [Fact]
        public void SetWorkflowDataRegistersAWorkflowThatReadsBackWhole()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                W sent = FullWorkflow("Invoices");
                // Setting a password protects the workflow, so every later read of it must pass
                // "wf-secret".
                sent.SharePassword = "wf-secret";
                int id = controller.SetWorkflowData(sent);
                Assert.Equal(1, id);

                W back = controller.GetWorkflowDetailData(id, "wf-secret");
                Assert.Equal(id, back.WorkflowNumber);
                Assert.Equal(sent.WorkflowName, back.WorkflowName);
                Assert.Equal(sent.OwnerName, back.OwnerName);
                Assert.Equal(W.Publicity.Published, back.PublicityData);
                Assert.Equal(sent.IPAddress, back.IPAddress);
                Assert.Equal(sent.ShareFolder, back.ShareFolder);
                Assert.Equal(sent.LoginUserName, back.LoginUserName);
                Assert.Equal(sent.ImageModeData, back.ImageModeData);
                // The settings groups are compared with Assert.Equal on whole objects. Since back
                // is rebuilt from the device's answer, these asserts pass only if those types
                // compare by value.
                Assert.Equal(sent.CommonSettingsData, back.CommonSettingsData);
                Assert.Equal(sent.BlackAndWhiteData, back.BlackAndWhiteData);
                Assert.Equal(sent.ColorGrayscaleData, back.ColorGrayscaleData);
                Assert.Equal(sent.WorkFlowList.Select(i => i.indexCategory), back.WorkFlowList.Select(i => i.indexCategory));
                Assert.Equal(sent.WorkFlowList.Select(i => i.sItemName + "|" + i.sInstructionMessage), back.WorkFlowList.Select(i => i.sItemName + "|" + i.sInstructionMessage));
                W.WorkflowData selection = back.WorkFlowList[0];
                Assert.Equal(new[] { "Sales", "Support" }, selection.itemDataList);
                Assert.Equal(new[] { W.OnOff.On, W.OnOff.Off, W.OnOff.On }, new[] { selection.bMultipleSelected, selection.bMustSelect, selection.bNewItem });

                // The device answers a wrong workflow password with an individual error. The
                // controller must turn this into RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID.
                SoapControllerException refused = Assert.Throws<SoapControllerException>(() => controller.GetWorkflowDetailData(id, "wrong"));
                Assert.Equal("RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID", refused.ResultCode);

                W noItems = FullWorkflow("NoItems");
                // This ItemSelection item has no itemDataList at all, so null is sent.
                noItems.WorkFlowList[0] = new W.WorkflowData { indexCategory = W.IndexCategory.ItemSelection, sItemName = "Department" };
                // Assert.Empty throws on null, so reading back must give an empty list rather than
                // null. The null password opens the workflow because it was stored without one,
                // and the device treats null and empty passwords alike.
                Assert.Empty(controller.GetWorkflowDetailData(controller.SetWorkflowData(noItems), null).WorkFlowList[0].itemDataList);
            }
        }

        [Fact]
        public void GetWorkflowListEnumeratesEveryWorkflow()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                controller.SetWorkflowData(FullWorkflow("A"));
                controller.SetWorkflowData(FullWorkflow("B"));
                controller.SetWorkflowData(FullWorkflow("C"));
                List<W> list = controller.GetWorkflowList();
                Assert.Equal(new[] { "A", "B", "C" }, list.Select(w => w.WorkflowName));
                Assert.Equal(new[] { 1, 2, 3 }, list.Select(w => w.WorkflowNumber));
            }
        }

        [Fact]
        public void UpdateWorkflowDataChecksTheOriginalPassword()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                W workflow = FullWorkflow("Old");
                workflow.SharePassword = "wf-secret";
                // The returned id is written back into WorkflowNumber, so the updates below
                // replace this workflow and do not add a new one.
                workflow.WorkflowNumber = controller.SetWorkflowData(workflow);
                workflow.WorkflowName = "New";

                // The second argument is the password checked against the stored workflow before
                // anything is replaced. A wrong value leaves the old name in place.
                SoapControllerException refused = Assert.Throws<SoapControllerException>(() => controller.UpdateWorkflowData(workflow, "wrong"));
                Assert.Equal("RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID", refused.ResultCode);
                controller.UpdateWorkflowData(workflow, "wf-secret");
                Assert.Equal("New", controller.GetWorkflowDetailData(workflow.WorkflowNumber, "wf-secret").WorkflowName);
            }
        }

        [Fact]
        public void DeleteWorkflowDataDeletesOnlyWithItsPassword()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                W workflow = FullWorkflow("Protected");
                workflow.SharePassword = "wf-secret";
                int id = controller.SetWorkflowData(workflow);
                int other = controller.SetWorkflowData(FullWorkflow("Open"));

                SoapControllerException refused = Assert.Throws<SoapControllerException>(() => controller.DeleteWorkflowData(id, "wrong"));
                Assert.Equal("RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID", refused.ResultCode);
                controller.DeleteWorkflowData(id, "wf-secret");
                // The open workflow has no password, so null is enough to delete it. The count of
                // 0 shows that both deletions took effect.
                controller.DeleteWorkflowData(other, null);
                Assert.Equal(0, controller.GetWorkflowCount());
            }
        }

        [Fact]
        public void DeleteAllWorkflowDataEmptiesTheDevice()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                controller.SetWorkflowData(FullWorkflow("A"));
                controller.SetWorkflowData(FullWorkflow("B"));
                controller.DeleteAllWorkflowData();
                // Once the device is empty, GetWorkflowList must return an empty list rather than
                // throw.
                Assert.Empty(controller.GetWorkflowList());
            }
        }

        [Fact]
        public void GetWorkflowCountCountsTheRegistered()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                Assert.Equal(0, controller.GetWorkflowCount());
                controller.SetWorkflowData(FullWorkflow("A"));
                controller.SetWorkflowData(FullWorkflow("B"));
                Assert.Equal(2, controller.GetWorkflowCount());
            }
        }

        [Fact]
        public void SearchWorkflowByNameFindsEveryWorkflowOfThatName()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                controller.SetWorkflowData(FullWorkflow("Twin"));
                controller.SetWorkflowData(FullWorkflow("Other"));
                controller.SetWorkflowData(FullWorkflow("Twin"));
                // The search matches the exact name only. Ids 1 and 3 are the two Twin workflows,
                // and id 2 is the Other workflow that lies between them.
                Assert.Equal(new[] { 1, 3 }, controller.SearchWorkflowByName("Twin").Select(w => w.WorkflowNumber));
            }
        }

        [Fact]
        public void SearchWorkflowByIdFindsThatWorkflow()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = Connect(device);
                controller.SetWorkflowData(FullWorkflow("First"));
                int id = controller.SetWorkflowData(FullWorkflow("Second"));
                W found = controller.SearchWorkflowById(id);
                Assert.Equal("Second", found.WorkflowName);
                // The device answers a search by id with the common part of the workflow only.
                // Publicity must therefore come through in that part.
                Assert.Equal(W.Publicity.Published, found.PublicityData);
            }
        }

        [Fact]
        public void SetDeviceInfoDataReplacesTheSettingsUsedAfterwards()
        {
            using (StandIn device = StandIn.Start())
            {
                // Settings built with a wrong password would fail to log in. The test shows that
                // the settings given later replace them before InitProc runs.
                HPSoapController controller = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP, "wrong"), device.Port);
                // Null settings are refused with false rather than an exception.
                Assert.False(controller.SetDeviceInfoData(null));
                Assert.True(controller.SetDeviceInfoData(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP)));
                Assert.True(controller.InitProc());
                Assert.NotEqual("", controller.UserToken);
            }
        }

        [Fact]
        public void AWorkflowCallWithoutLoginIsRefusedByAFault()
        {
            using (StandIn device = StandIn.Start())
            {
                HPSoapController controller = new HPSoapController(device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.MFP), device.Port);
                SoapControllerException refused = Assert.Throws<SoapControllerException>(() => controller.SetWorkflowData(FullWorkflow("A")));
                Assert.Equal("NoSecurityToken", refused.SubCode);
                Assert.NotEmpty(refused.Reason);
            }
        }

        [Fact]
        public void HttpsConnectsOn8083()
        {
            using (StandIn device = StandIn.Start(o => o.HttpsPorts = new List<int> { 8083 }))
            {
                DeviceSettingsValue settings = device.Device(DeviceSettingsValue.AUTHENTICATION_TYPE.NO_AUTHENTICATION);
                settings.CommunicationMethod = DeviceSettingsValue.COMMUNICATION_METHOD.HTTPS;
                // The controller is given port 1, yet it connects. Under HTTPS it must use 8083
                // rather than the port passed to the constructor, and the value 1 is there to show
                // this.
                HPSoapController controller = new HPSoapController(settings, 1);
                Assert.True(controller.InitProc());
                Assert.Equal(1, controller.SetWorkflowData(FullWorkflow("Secure")));
            }
        }
    }
}
