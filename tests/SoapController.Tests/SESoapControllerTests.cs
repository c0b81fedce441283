using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using DeviceStandIn;
using SELLELOR.Controller.PanelServiceController;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;
using AuthType = SELLELOR.Data.DeviceInfoData.ValueObject.DeviceSettingsValue.AUTHENTICATION_TYPE;
using W = SELLELOR.Controller.SoapController.ValueObject.WorkflowSettingsValue;

namespace SoapController.Tests
{
    /// <summary>Every SESoapController job against the device stand-in.</summary>
    public class SESoapControllerTests
    {
        private static SESoapController Connect(StandIn device, AuthType authtype = AuthType.MFP, string baseModel = "")
        {
            DeviceSettingsValue settings = device.Device(authtype);
            // BaseModelName is set after Device() builds the settings. The home-menu tests pass
            // "MFP5" here to get the pinning behaviour they check.
            settings.BaseModelName = baseModel;
            SESoapController controller = new SESoapController(settings, device.Port);
            Assert.True(controller.InitProc());
            return controller;
        }

        /// <summary>A workflow with every field the SE device carries set, colour or black and white.</summary>
        private static W Workflow(string name, bool blackAndWhite = false, string password = "")
        {
            // Sets every field that the round-trip test compares with strict equivalence, so a
            // field dropped by the controller in either direction shows up as a mismatch.
            W workflow = new W();
            workflow.WorkflowName = name;
            workflow.OwnerName = "owner";
            workflow.OwnerTypeData = W.OwnerType.Local;
            workflow.PublicityData = W.Publicity.Published;
            // Tests pass "pw" to make a password-protected workflow. Later detail reads, updates
            // and deletes must then repeat that password.
            workflow.SharePassword = password;
            workflow.IPAddress = "fileserver.local";
            // The folder is derived from the name, so "Colour" gives "scans/Colour" and each
            // workflow in a round trip carries distinct values.
            workflow.ShareFolder = "scans/" + name;
            workflow.LoginUserName = "scanner";
            workflow.LoginPassword = "folder-secret";
            // Covers four index categories. Only the ItemSelection entry carries selection flags
            // and an item list, which the round trip must preserve.
            workflow.WorkFlowList = new List<W.WorkflowData>
            {
                new W.WorkflowData { indexCategory = W.IndexCategory.ItemSelection, sItemName = "Department", sInstructionMessage = "Pick",
                    bMultipleSelected = W.OnOff.On, bMustSelect = W.OnOff.On, itemDataList = new List<string> { "Sales", "Support" } },
                new W.WorkflowData { indexCategory = W.IndexCategory.EnterComment, sItemName = "Comment", sInstructionMessage = "Say why" },
                new W.WorkflowData { indexCategory = W.IndexCategory.EnterNumber, sItemName = "Invoice", sInstructionMessage = "Number" },
                new W.WorkflowData { indexCategory = W.IndexCategory.SettingDataAndTime, sItemName = "Date", sInstructionMessage = "When" },
            };
            workflow.CommonSettingsData = new W.CommonSettings
            {
                resolution = W.Resolution.Resolution300X300, bOutputPerPage = W.OnOff.On, sFileName = "scan", bContinueScan = W.OnOff.Off,
            };
            // Only one of the two image settings objects is filled, depending on the mode. The
            // other keeps whatever W's constructor leaves it as.
            if (blackAndWhite)
            {
                workflow.ImageModeData = W.ImageMode.BlackAndWhite;
                workflow.BlackAndWhiteData = new W.BlackAndWhite { fileType = W.FileType.TIFF, originalImage = W.OriginalImage.TEXT };
            }
            else
            {
                workflow.ImageModeData = W.ImageMode.FullColor;
                workflow.ColorGrayscaleData = new W.ColorGrayscale { fileType = W.FileType.JPEG, jpegImage = W.JpegImage.POSITIVE_3, originalImage = W.OriginalImage.PHOTO };
            }
            // Six display sheets, whose order is part of what the round trip compares.
            workflow.DisplaySheetList = new List<W.DisplaySheet>
            {
                W.DisplaySheet.ColorSelection, W.DisplaySheet.ContinuousScan, W.DisplaySheet.OriginalImage,
                W.DisplaySheet.ScanResolution, W.DisplaySheet.FileFormat, W.DisplaySheet.FileSeparation,
            };
            return workflow;
        }

        [Fact]
        public void InitProcLogsInAsTheSettingsAskOrAsTheDeviceReports()
        {
            using (StandIn device = StandIn.Start(o => o.Auth = "network"))
            {
                // One SeDevice instance serves every controller created below, so LastLoginMethod
                // always reflects the most recent login.
                SeDevice se = device.Service<SeDevice>();
                Assert.NotEqual("", Connect(device, AuthType.NW).UserToken);
                Assert.Equal("NETWORK_AUTHENTICATION", se.LastLoginMethod);
                Connect(device, AuthType.MFP);
                Assert.Equal("LOCAL_AUTHENTICATION", se.LastLoginMethod);
                Connect(device, AuthType.NO_AUTHENTICATION);
                Assert.Equal("NETWORK_AUTHENTICATION", se.LastLoginMethod);
                device.Options.Auth = "off";
                Assert.Equal("", Connect(device, AuthType.NO_AUTHENTICATION).UserToken);
                // Even with device authentication off, an MFP login still gets a token through
                // local authentication.
                Assert.NotEqual("", Connect(device, AuthType.MFP).UserToken);
                Assert.Equal("LOCAL_AUTHENTICATION", se.LastLoginMethod);
            }
        }

        /// <summary>
        /// GetServiceInformation is called without InitProc, so it needs no login.
        /// </summary>
        [Fact]
        public void GetServiceInformationReadsTheDevice()
        {
            using (StandIn device = StandIn.Start(o => { o.ModelName = "MFP 9000"; o.Version = "2.5"; }))
            {
                ServiceInformation info = new SESoapController(device.Device(AuthType.MFP), device.Port).GetServiceInformation();
                Assert.Equal("MFP 9000", info.sModelName);
                Assert.Equal("2.5", info.sVersion);
                Assert.Equal(device.Options.ReleaseDate, info.sReleaseData);
                Assert.NotEmpty(info.sInformation);
            }
            using (StandIn device = StandIn.StartFaultingWithoutSubcode())
            {
                SESoapController controller = new SESoapController(device.Device(AuthType.MFP), device.Port);
                SoapControllerException fault = Assert.Throws<SoapControllerException>(() => controller.GetServiceInformation());
                Assert.Null(fault.SubCode);
                Assert.Equal("Internal error", fault.Reason);
            }
        }

        [Fact]
        public void GetAuthStatusMapsTheDeviceStatus()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = new SESoapController(device.Device(AuthType.MFP), device.Port);
                AuthenticationStatus status = AuthenticationStatus.OFF;
                foreach (KeyValuePair<string, AuthenticationStatus> expected in new Dictionary<string, AuthenticationStatus>
                    { { "local", AuthenticationStatus.LOCAL }, { "network", AuthenticationStatus.NETWORK }, { "off", AuthenticationStatus.OFF } })
                {
                    device.Options.Auth = expected.Key;
                    controller.GetAuthStatus(ref status);
                    Assert.Equal(expected.Value, status);
                }
            }
        }

        /// <summary>
        /// Calls Login directly instead of InitProc. The GetWorkflowCount of 0 on a fresh device
        /// shows the kept token is accepted.
        /// </summary>
        [Fact]
        public void LoginKeepsTheTokenAndRefusesAWrongPasswordOrNoUser()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = new SESoapController(device.Device(AuthType.MFP), device.Port);
                Assert.True(controller.Login(new UserInfo { loginUserName = "admin", password = "secret" }, AuthenticationStatus.LOCAL, ""));
                Assert.NotEqual("", controller.UserToken);
                Assert.Equal(0, controller.GetWorkflowCount());
                // A wrong password throws and carries the device's result code. A false return is
                // kept for the empty-user case below.
                SoapControllerException ex = Assert.Throws<SoapControllerException>(() => controller.Login(new UserInfo { loginUserName = "admin", password = "wrong" }, AuthenticationStatus.LOCAL, ""));
                Assert.NotEmpty(ex.ResultCode);
                // An empty user name with status OFF returns false instead of throwing.
                Assert.False(controller.Login(new UserInfo { loginUserName = "", password = "secret" }, AuthenticationStatus.OFF, ""));
            }
        }

        /// <summary>
        /// After Logout the token is no longer accepted, so the next workflow call fails with a
        /// fault.
        /// </summary>
        [Fact]
        public void LogoutEndsTheDeviceSession()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                Assert.True(controller.Logout());
                Assert.Throws<SoapControllerException>(() => controller.GetWorkflowCount());
            }
        }

        [Fact]
        public void GetUserInfomationReadsTheLoggedInUser()
        {
            using (StandIn device = StandIn.Start(o => o.Email = "boss@device.local"))
            {
                UserInformation user = new UserInformation();
                Connect(device).GetUserInfomation(ref user);
                Assert.Equal(AccessLevel.Admin, user.accessLevel);
                Assert.Equal("admin", user.sUserName);
                Assert.Equal("boss@device.local", user.sEmailAddress);
            }
        }

        /// <summary>
        /// Registers three workflows: colour with a password, black and white, and auto black and
        /// white. Each one must read back field for field equal to what was sent.
        /// </summary>
        [Fact]
        public void SetWorkflowDataRegistersColourAndBlackAndWhiteWorkflowsThatReadBackWhole()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                W autoMono = Workflow("AutoMono", true);
                // Keeps the black-and-white settings but switches to the third image mode,
                // AutoBlackAndWhite.
                autoMono.ImageModeData = W.ImageMode.AutoBlackAndWhite;
                foreach (W sent in new[] { Workflow("Colour", false, "pw"), Workflow("Mono", true), autoMono })
                {
                    int id = controller.SetWorkflowData(sent);
                    Assert.True(id > 0);
                    // The device assigns the number, and the detail read returns it. It is copied
                    // into the sent value so that the strict comparison can match.
                    sent.WorkflowNumber = id;
                    Assert.Equivalent(sent, controller.GetWorkflowDetailData(id, sent.SharePassword), strict: true);
                }
                // A detail read with a wrong password fails with the INDIVIDUAL_ERROR result code
                // rather than returning data.
                Assert.Equal("INDIVIDUAL_ERROR", Assert.Throws<SoapControllerException>(() => controller.GetWorkflowDetailData(1, "wrong")).ResultCode);

                W noItems = Workflow("NoItems");
                // Replaces the selection entry with one that has no item list and no flags.
                // Reading it back yields an empty list, not null.
                noItems.WorkFlowList[0] = new W.WorkflowData { indexCategory = W.IndexCategory.ItemSelection, sItemName = "Department" };
                Assert.Empty(controller.GetWorkflowDetailData(controller.SetWorkflowData(noItems), "").WorkFlowList[0].itemDataList);
            }
        }

        /// <summary>
        /// Authentication is off, yet Connect's MFP login still works, as the InitProc test shows.
        /// A COPY workflow is inserted between the two ext-send workflows, and the list must skip
        /// it and keep registration order.
        /// </summary>
        [Fact]
        public void GetWorkflowListEnumeratesEveryExtSendWorkflow()
        {
            using (StandIn device = StandIn.Start(o => o.Auth = "off"))
            {
                SESoapController controller = Connect(device);
                int first = controller.SetWorkflowData(Workflow("First", false, "pw"));
                AddCopyWorkflow(device);
                W open = Workflow("Open");
                open.PublicityData = W.Publicity.None;
                int third = controller.SetWorkflowData(open);
                List<W> list = controller.GetWorkflowList();
                Assert.Equal(new[] { first, third }, list.Select(w => w.WorkflowNumber));
                // A workflow with a share password lists as Password and one without lists as
                // Free.
                Assert.Equal(new[] { W.AccessPermission.Password, W.AccessPermission.Free }, list.Select(w => w.AccessPermissionData));
                Assert.Equal(new[] { W.Publicity.Published, W.Publicity.None }, list.Select(w => w.PublicityData));
                Assert.Equal(W.OwnerType.Local, list[1].OwnerTypeData);
            }
        }

        /// <summary>A workflow of another job type, registered on the device by some other program.</summary>
        private static void AddCopyWorkflow(StandIn device)
        {
            CustomBinding binding = new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8), new HttpTransportBindingElement());
            panel_settingClient client = new panel_settingClient(binding, new EndpointAddress("http://127.0.0.1:" + device.Port + DeviceHost.SePath));
            // The COPY job type is what makes this entry something other than an ext-send
            // workflow.
            WORKFLOW_INFORMATION_ENTRY copy = new WORKFLOW_INFORMATION_ENTRY { common = new WORKFLOW_COMMON_ENTRY { workflow_name = "Copy", job_type = "COPY" }, password = "" };
            // The device reports success as the string result of the call.
            Assert.Equal("SUCCESS", client.add_workflow_information(new add_workflow_informationRequest { workflow_information = copy }).result);
            client.Close();
        }

        /// <summary>
        /// Reads a protected workflow, renames it, and updates it first with a wrong original
        /// password, which fails, and then with the right one.
        /// </summary>
        [Fact]
        public void UpdateWorkflowDataChecksTheOriginalPasswordAndKeepsThePasswordsLeftOut()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                int id = controller.SetWorkflowData(Workflow("Old", false, "pw"));
                W changed = controller.GetWorkflowDetailData(id, "pw");
                changed.WorkflowName = "New";
                Assert.Equal("INDIVIDUAL_ERROR", Assert.Throws<SoapControllerException>(() => controller.UpdateWorkflowData(changed, "wrong")).ResultCode);
                controller.UpdateWorkflowData(changed, "pw");
                W read = controller.GetWorkflowDetailData(id, "pw");
                Assert.Equal("New", read.WorkflowName);
                // The folder login password set at registration is still read back after the
                // update.
                Assert.Equal("folder-secret", read.LoginPassword);
            }
        }

        /// <summary>
        /// A delete with the wrong password fails and leaves the count at 1. Only the right
        /// password removes the workflow.
        /// </summary>
        [Fact]
        public void DeleteWorkflowDataDeletesOnlyWithItsPassword()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                int id = controller.SetWorkflowData(Workflow("Locked", false, "pw"));
                Assert.Equal("INDIVIDUAL_ERROR", Assert.Throws<SoapControllerException>(() => controller.DeleteWorkflowData(id, "wrong")).ResultCode);
                Assert.Equal(1, controller.GetWorkflowCount());
                controller.DeleteWorkflowData(id, "pw");
                Assert.Equal(0, controller.GetWorkflowCount());
            }
        }

        [Fact]
        public void DeleteAllWorkflowDataEmptiesTheDevice()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                controller.SetWorkflowData(Workflow("One"));
                controller.SetWorkflowData(Workflow("Two", false, "pw"));
                controller.DeleteAllWorkflowData();
                Assert.Empty(device.Service<SeDevice>().Workflows);
            }
        }

        [Fact]
        public void GetWorkflowCountCountsTheRegistered()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                controller.SetWorkflowData(Workflow("One"));
                controller.SetWorkflowData(Workflow("Two"));
                Assert.Equal(2, controller.GetWorkflowCount());
            }
        }

        /// <summary>
        /// Names need not be unique. Both "Twin" workflows are found in registration order, and
        /// "Other" is skipped.
        /// </summary>
        [Fact]
        public void SearchWorkflowByNameFindsEveryWorkflowOfThatName()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                int a = controller.SetWorkflowData(Workflow("Twin"));
                controller.SetWorkflowData(Workflow("Other"));
                int b = controller.SetWorkflowData(Workflow("Twin"));
                List<W> found = controller.SearchWorkflowByName("Twin");
                Assert.Equal(new[] { a, b }, found.Select(w => w.WorkflowNumber));
                Assert.All(found, w => Assert.Equal(W.Publicity.Published, w.PublicityData));
            }
        }

        /// <summary>
        /// The lookup returns the second of two workflows, so finding it shows the match is by
        /// number and not by position.
        /// </summary>
        [Fact]
        public void SearchWorkflowByIdFindsThatWorkflow()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                controller.SetWorkflowData(Workflow("One"));
                int id = controller.SetWorkflowData(Workflow("Two"));
                W found = controller.SearchWorkflowById(id);
                Assert.Equal(id, found.WorkflowNumber);
                Assert.Equal("Two", found.WorkflowName);
            }
        }

        /// <summary>
        /// The controller starts with the wrong password, so settings are replaced before any
        /// login. A null argument is refused with false.
        /// </summary>
        [Fact]
        public void SetDeviceInfoDataReplacesTheSettingsUsedAfterwards()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = new SESoapController(device.Device(AuthType.MFP, "wrong"), device.Port);
                Assert.False(controller.SetDeviceInfoData(null));
                Assert.True(controller.SetDeviceInfoData(device.Device(AuthType.MFP)));
                // InitProc uses the replaced settings and now logs in.
                Assert.True(controller.InitProc());
                Assert.NotEqual("", controller.UserToken);
            }
        }

        /// <summary>
        /// The device requires local authentication and no login is made. The device fault's
        /// subcode and reason reach the caller unchanged.
        /// </summary>
        [Fact]
        public void AWorkflowCallWithoutLoginIsRefusedByAFault()
        {
            using (StandIn device = StandIn.Start(o => o.Auth = "local"))
            {
                SESoapController controller = new SESoapController(device.Device(AuthType.MFP), device.Port);
                SoapControllerException ex = Assert.Throws<SoapControllerException>(() => controller.GetWorkflowList());
                Assert.Equal("NoSecurityToken", ex.SubCode);
                Assert.Equal("The call carries no security token.", ex.Reason);
            }
        }

        [Fact]
        public void HttpsConnectsOn9091()
        {
            using (StandIn device = StandIn.Start(o => o.HttpsPorts = new List<int> { 9091 }))
            {
                DeviceSettingsValue settings = device.Device(AuthType.MFP);
                settings.CommunicationMethod = DeviceSettingsValue.COMMUNICATION_METHOD.HTTPS;
                SESoapController controller = new SESoapController(settings, 1);
                Assert.True(controller.InitProc());
                Assert.Equal(0, controller.GetWorkflowCount());
            }
        }

        /// <summary>
        /// A controller whose base model is not set adds no home-menu item. A controller with base
        /// model "MFP5" pins a WIZARD item whose program_id equals the number of the newly
        /// registered workflow.
        /// </summary>
        [Fact]
        public void SetWorkflowDataPinsTheWorkflowToTheHomeMenuOnHomeMenuModels()
        {
            using (StandIn device = StandIn.Start())
            {
                SeDevice se = device.Service<SeDevice>();
                Connect(device).SetWorkflowData(Workflow("Plain model"));
                Assert.Empty(se.HomeMenuItems);
                int id = Connect(device, AuthType.MFP, "MFP5").SetWorkflowData(Workflow("Pinned"));
                HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY item = Assert.Single(se.HomeMenuItems);
                Assert.Equal(HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.ITEM_TYPE.WIZARD, item.item_type);
                Assert.Equal(id, item.program_id);
            }
        }

        /// <summary>
        /// With room for only one home-menu item, the second registration throws. The workflow it
        /// just added is deleted again, even though it is password protected, so store and menu
        /// both hold only the first workflow.
        /// </summary>
        [Fact]
        public void SetWorkflowDataDeletesTheWorkflowAgainWhenTheHomeMenuRefuses()
        {
            using (StandIn device = StandIn.Start(o => o.HomeMenuCapacity = 1))
            {
                SeDevice se = device.Service<SeDevice>();
                SESoapController controller = Connect(device, AuthType.MFP, "MFP5");
                int first = controller.SetWorkflowData(Workflow("Fits"));
                Assert.Throws<SoapControllerException>(() => controller.SetWorkflowData(Workflow("Too many", false, "pw")));
                Assert.Equal(new[] { first }, se.Workflows.Keys);
                Assert.Equal(new[] { first }, se.HomeMenuItems.Select(i => i.program_id));
            }
        }

        /// <summary>
        /// With auto detection OFF, the registered workflow stores the device's size B5 in
        /// SIZE_SELECT mode. Once detection is ON, no original size is stored.
        /// </summary>
        [Fact]
        public void SetWorkflowDataTakesTheOriginalSizeFromTheDeviceWhenItsAutoDetectionIsOff()
        {
            using (StandIn device = StandIn.Start(o => { o.AutoDetect = "OFF"; o.OriginalSize = "B5"; }))
            {
                SeDevice se = device.Service<SeDevice>();
                SESoapController controller = Connect(device);
                ORIGINAL_SIZE_SETTING_ENTRY size = SizeOf(se, controller.SetWorkflowData(Workflow("Fixed size")));
                Assert.Equal("B5", size.original_size);
                Assert.Equal(ORIGINAL_SIZE_SETTING_ENTRY.ORIGINAL_SIZE_MODE.SIZE_SELECT, size.original_size_mode);
                device.Options.AutoDetect = "ON";
                Assert.Null(SizeOf(se, controller.SetWorkflowData(Workflow("Detected size"))));
            }
        }

        private static ORIGINAL_SIZE_SETTING_ENTRY SizeOf(SeDevice se, int id)
        {
            return se.Workflows[id].job_workflow_settings.ext_send_workflow_settings.job_settings.scan_setting.original_size;
        }

        /// <summary>
        /// For VARIOUSMFP support, the name is stored with its leading and trailing spaces removed,
        /// so "  Padded  " becomes "Padded".
        /// </summary>
        [Fact]
        public void SetWorkflowDataTrimsTheNameForVariousMfp()
        {
            using (StandIn device = StandIn.Start())
            {
                DeviceSettingsValue settings = device.Device(AuthType.MFP);
                settings.SupportType = DeviceSettingsValue.SUPPORT_TYPE.VARIOUSMFP;
                SESoapController controller = new SESoapController(settings, device.Port);
                Assert.True(controller.InitProc());
                int id = controller.SetWorkflowData(Workflow("  Padded  "));
                Assert.Equal("Padded", device.Service<SeDevice>().Workflows[id].common.workflow_name);
            }
        }

        /// <summary>
        /// Returns 0 on success and appends items in call order. Program ids 5 and 7 are accepted
        /// without matching registered workflows.
        /// </summary>
        [Fact]
        public void SetWorkflowDataInHomeMenuAppendsAWizardItem()
        {
            using (StandIn device = StandIn.Start())
            {
                SESoapController controller = Connect(device);
                Assert.Equal(0, controller.SetWorkflowDataInHomeMenu(5));
                Assert.Equal(0, controller.SetWorkflowDataInHomeMenu(7));
                IReadOnlyList<HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY> items = device.Service<SeDevice>().HomeMenuItems;
                Assert.Equal(new[] { 5, 7 }, items.Select(i => i.program_id));
                Assert.All(items, i => Assert.Equal(HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY.ITEM_TYPE.WIZARD, i.item_type));
            }
        }

        [Fact]
        public void TheConstructorWaitsWhileTheDeviceIsInDeepSleep()
        {
            using (StandIn device = StandIn.Start(o => o.DeepSleep = 3))
            {
                new SESoapController(device.Device(AuthType.MFP), device.Port);
                Assert.Equal(4, device.Service<SeDevice>().ServiceInformationCalls);
            }
        }

        [Fact]
        public void TheHpConstructorWakesADeepSleepModelThroughTheSeServiceOn9090()
        {
            using (StandIn device = StandIn.Start(o => o.Port = 9090))
            {
                DeviceSettingsValue settings = device.Device(AuthType.NO_AUTHENTICATION);
                settings.BaseModelName = "Alphard";
                new HPSoapController(settings, device.Port);
                Assert.Equal(0, device.Service<SeDevice>().ServiceInformationCalls);
                settings.BaseModelName = "Alphard2";
                new HPSoapController(settings, device.Port);
                Assert.Equal(1, device.Service<SeDevice>().ServiceInformationCalls);
            }
        }
    }
}
