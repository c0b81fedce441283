// A stand-in for the multifunction device (not the device's own code): the SE side, authentication_authorization, panel_setting and device_setting at one address, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using BRAVALIA.PasswordEncrypt;
using SELLELOR.Controller.AuthServiceController;
using SELLELOR.Controller.DeviceServiceController;
using SELLELOR.Controller.PanelServiceController;

namespace DeviceStandIn
{
    public class SeDevice : authentication_authorization, panel_setting, device_setting
    {
        private const string Success = "SUCCESS";
        private const string AllGetComplete = "ALL_GET_COMPLETE";
        private const string DeepSleepNow = "DEEP_SLEEP_NOW_ERROR";
        private const string IndividualError = "INDIVIDUAL_ERROR";
        private const string AuthenticationError = "AUTHENTICATION_ERROR";
        private const string ParameterError = "PARAMETER_ERROR";
        private const string OverCapacityError = "OVER_MAX_ITEM_ERROR";

        private readonly DeviceState state;
        private readonly object sync = new object();
        private readonly SortedDictionary<int, WORKFLOW_INFORMATION_ENTRY> workflows = new SortedDictionary<int, WORKFLOW_INFORMATION_ENTRY>();
        private readonly Enumerations<WORKFLOW_INFORMATION_ENTRY> enumerations = new Enumerations<WORKFLOW_INFORMATION_ENTRY>();
        private HOME_MENU_ITEM_INFORMATION_ENTRY homeMenu = new HOME_MENU_ITEM_INFORMATION_ENTRY
        {
            background_image = "DEFAULT",
            utility_area = "DEFAULT",
            main_functionality_area = new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[0],
        };
        private int nextId = 1;
        private int serviceInformationCalls;

        public SeDevice(DeviceState state)
        {
            this.state = state;
        }

        /// <summary>For tests: the workflows stored, by id.</summary>
        public IReadOnlyDictionary<int, WORKFLOW_INFORMATION_ENTRY> Workflows { get { lock (sync) { return new Dictionary<int, WORKFLOW_INFORMATION_ENTRY>(workflows); } } }

        /// <summary>For tests: the home menu's main area items.</summary>
        public IReadOnlyList<HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY> HomeMenuItems { get { lock (sync) { return homeMenu.main_functionality_area ?? new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[0]; } } }

        /// <summary>For tests: how many get_service_information calls arrived.</summary>
        public int ServiceInformationCalls { get { lock (sync) { return serviceInformationCalls; } } }

        /// <summary>For tests: the authentication_method of the last login_system.</summary>
        public string LastLoginMethod { get; private set; }

        #region authentication_authorization

        public get_service_informationResponse get_service_information(get_service_informationRequest request)
        {
            lock (sync)
            {
                serviceInformationCalls++;
                if (serviceInformationCalls <= state.Options.DeepSleep)
                {
                    return new get_service_informationResponse { result = DeepSleepNow };
                }
            }
            return new get_service_informationResponse
            {
                result = Success,
                model_name = state.Options.ModelName,
                release_date = state.Options.ReleaseDate,
                version = state.Options.Version,
                information = Guid.NewGuid().ToString("N"),
            };
        }

        public get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request)
        {
            string status = state.Options.Auth == "local" ? "LOCAL_AUTHENTICATION"
                : state.Options.Auth == "network" ? "NETWORK_AUTHENTICATION"
                : "OFF";
            return new get_authentication_statusResponse { result = Success, authentication_method = status };
        }

        public login_systemResponse login_system(login_systemRequest request)
        {
            LastLoginMethod = request.authentication_method;
            string expected = new PasswordEncrypt().getPasswordString(state.Options.UserName, state.Options.Password);
            if (request.userid != state.Options.UserName || request.password != expected)
            {
                return new login_systemResponse { result = AuthenticationError };
            }
            return new login_systemResponse
            {
                result = Success,
                usertoken = new USERTOKEN_ENTRY { token = state.IssueToken(), encode = "NONE" },
            };
        }

        public logout_systemResponse logout_system(logout_systemRequest request)
        {
            bool ended = state.EndToken(request.usertoken?.token);
            return new logout_systemResponse { result = ended ? Success : AuthenticationError };
        }

        public get_user_informationResponse get_user_information(get_user_informationRequest request)
        {
            if (!state.IsLive(request.usertoken?.token))
            {
                return new get_user_informationResponse { result = AuthenticationError };
            }
            return new get_user_informationResponse
            {
                result = Success,
                user_information = new USER_INFORMATION_ENTRY { access_level = state.Options.AccessLevel, user_name = state.Options.UserName, email_address = state.Options.Email },
            };
        }

        #endregion

        #region panel_setting: workflows

        public create_workflow_information_enumerationResponse create_workflow_information_enumeration(create_workflow_information_enumerationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                string enumeration = enumerations.Create(workflows.Values, request.number);
                return new create_workflow_information_enumerationResponse { result = Success, enumeration = enumeration };
            }
        }

        public get_workflow_information_listResponse get_workflow_information_list(get_workflow_information_listRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                List<WORKFLOW_INFORMATION_ENTRY> page = enumerations.Next(request.enumeration);
                if (page == null)
                {
                    return new get_workflow_information_listResponse { result = ParameterError };
                }
                if (page.Count == 0)
                {
                    return new get_workflow_information_listResponse { result = AllGetComplete };
                }
                return new get_workflow_information_listResponse { result = Success, workflow_information = page.Select(Reference).ToArray() };
            }
        }

        public destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration(destroy_workflow_information_enumerationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                bool known = enumerations.Destroy(request.enumeration);
                return new destroy_workflow_information_enumerationResponse { result = known ? Success : ParameterError };
            }
        }

        public get_detail_workflow_informationResponse get_detail_workflow_information(get_detail_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                List<WORKFLOW_INFORMATION_ENTRY> found = new List<WORKFLOW_INFORMATION_ENTRY>();
                foreach (WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification in request.identification ?? new WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[0])
                {
                    if (!Check(identification))
                    {
                        return new get_detail_workflow_informationResponse { result = IndividualError };
                    }
                    found.Add(workflows[identification.id]);
                }
                return new get_detail_workflow_informationResponse { result = Success, detail_information = found.ToArray() };
            }
        }

        public add_workflow_informationResponse add_workflow_information(add_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                WORKFLOW_INFORMATION_ENTRY workflow = request.workflow_information;
                if (workflow == null || workflow.common == null)
                {
                    return new add_workflow_informationResponse { result = ParameterError };
                }
                int id = nextId++;
                workflow.common.id = id;
                workflow.common.idSpecified = true;
                KeepDefaults(workflow);
                workflows[id] = workflow;
                PrintStored(workflow);
                return new add_workflow_informationResponse { result = Success, id = id, idSpecified = true };
            }
        }

        public update_workflow_informationResponse update_workflow_information(update_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                foreach (WORKFLOW_UPDATE_INFORMATION_ENTRY update in request.update_information ?? new WORKFLOW_UPDATE_INFORMATION_ENTRY[0])
                {
                    if (update.information == null || update.information.common == null || !Check(update.identification))
                    {
                        return new update_workflow_informationResponse { result = IndividualError };
                    }
                    WORKFLOW_INFORMATION_ENTRY old = workflows[update.identification.id];
                    WORKFLOW_INFORMATION_ENTRY workflow = update.information;
                    // A password left out keeps the one stored.
                    workflow.password = workflow.password ?? old.password;
                    KeepLoginPassword(workflow.job_workflow_settings?.ext_send_workflow_settings?.destination_settings, old.job_workflow_settings?.ext_send_workflow_settings?.destination_settings);
                    KeepLoginPassword(workflow.job_workflow_settings?.common_workflow_settings?.metadata_destination_settings, old.job_workflow_settings?.common_workflow_settings?.metadata_destination_settings);
                    workflow.common.id = update.identification.id;
                    workflow.common.idSpecified = true;
                    KeepDefaults(workflow);
                    workflows[update.identification.id] = workflow;
                    PrintStored(workflow);
                }
                return new update_workflow_informationResponse { result = Success };
            }
        }

        public delete_workflow_informationResponse delete_workflow_information(delete_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                foreach (WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification in request.identification ?? new WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[0])
                {
                    if (!Check(identification))
                    {
                        return new delete_workflow_informationResponse { result = IndividualError };
                    }
                    workflows.Remove(identification.id);
                    state.Print("SE: deleted workflow " + identification.id);
                }
                return new delete_workflow_informationResponse { result = Success };
            }
        }

        public delete_all_workflow_informationResponse delete_all_workflow_information(delete_all_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                workflows.Clear();
                state.Print("SE: deleted all workflows");
                return new delete_all_workflow_informationResponse { result = Success };
            }
        }

        public get_workflow_information_countResponse get_workflow_information_count(get_workflow_information_countRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                return new get_workflow_information_countResponse { result = Success, count = workflows.Count, countSpecified = true };
            }
        }

        public search_workflow_information_by_nameResponse search_workflow_information_by_name(search_workflow_information_by_nameRequest request)
        {
            lock (sync)
            {
                WORKFLOW_COMMON_ENTRY[] found = workflows.Values.Where(w => w.common.workflow_name == request.workflow_name).Select(w => w.common).ToArray();
                return new search_workflow_information_by_nameResponse { result = Success, workflow_information = found };
            }
        }

        public search_workflow_information_by_idResponse search_workflow_information_by_id(search_workflow_information_by_idRequest request)
        {
            lock (sync)
            {
                WORKFLOW_INFORMATION_ENTRY workflow;
                if (!workflows.TryGetValue(request.workflow_id, out workflow))
                {
                    return new search_workflow_information_by_idResponse { result = IndividualError };
                }
                return new search_workflow_information_by_idResponse { result = Success, workflow_information = workflow.common };
            }
        }

        #endregion

        #region panel_setting: home menu

        public get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability(get_panel_home_menu_item_capabilityRequest request)
        {
            state.RequireToken();
            return new get_panel_home_menu_item_capabilityResponse { result = Success };
        }

        public get_panel_home_menu_itemResponse get_panel_home_menu_item(get_panel_home_menu_itemRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                return new get_panel_home_menu_itemResponse { result = Success, information = homeMenu };
            }
        }

        public set_panel_home_menu_itemResponse set_panel_home_menu_item(set_panel_home_menu_itemRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                if (request.information == null)
                {
                    return new set_panel_home_menu_itemResponse { result = ParameterError };
                }
                HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[] items = request.information.main_functionality_area ?? new HOME_MENU_MAIN_FUNCTIONALITY_AREA_ITEM_ENTRY[0];
                if (items.Length > state.Options.HomeMenuCapacity)
                {
                    return new set_panel_home_menu_itemResponse { result = OverCapacityError };
                }
                request.information.main_functionality_area = items;
                homeMenu = request.information;
                return new set_panel_home_menu_itemResponse { result = Success };
            }
        }

        #endregion

        #region device_setting

        public get_system_settingResponse get_system_setting(get_system_settingRequest request)
        {
            state.RequireToken();
            if (request.type != "SCAN_ORIGINAL")
            {
                return new get_system_settingResponse { result = ParameterError };
            }
            return new get_system_settingResponse
            {
                result = Success,
                information = new SYSTEM_SETTING_ENTRY { scan_original_setting = new SCAN_ORIGINAL_SETTING_ENTRY { scan_original_dp_auto_detect_original_size = state.Options.AutoDetect } },
            };
        }

        public get_job_settingResponse get_job_setting(get_job_settingRequest request)
        {
            state.RequireToken();
            if (request.type != "SCAN")
            {
                return new get_job_settingResponse { result = ParameterError };
            }
            return new get_job_settingResponse
            {
                result = Success,
                information = new JOB_SETTING_ENTRY { scan_setting_entry = new SCAN_JOB_SETTING_ENTRY { original_size_selection = state.Options.OriginalSize } },
            };
        }

        #endregion

        private static WORKFLOW_REFERENCE_ENTRY Reference(WORKFLOW_INFORMATION_ENTRY workflow)
        {
            return new WORKFLOW_REFERENCE_ENTRY
            {
                common = workflow.common,
                access_permission = string.IsNullOrEmpty(workflow.password) ? WORKFLOW_REFERENCE_ENTRY.ACCESS_PERMISSION.FREE : WORKFLOW_REFERENCE_ENTRY.ACCESS_PERMISSION.PASSWORD,
            };
        }

        /// <summary>The workflow must exist and the password sent must be the one stored.</summary>
        private bool Check(WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification)
        {
            WORKFLOW_INFORMATION_ENTRY workflow;
            if (identification == null || !workflows.TryGetValue(identification.id, out workflow))
            {
                return false;
            }
            return (identification.password ?? "") == (workflow.password ?? "");
        }

        /// <summary>A destination login password left out keeps the one stored.</summary>
        private static void KeepLoginPassword(DESTINATION_ENTRY destination, DESTINATION_ENTRY old)
        {
            if (destination?.smb_settings != null && destination.smb_settings.login_password == null && old?.smb_settings != null)
            {
                destination.smb_settings.login_password = old.smb_settings.login_password;
            }
        }

        /// <summary>The device holds a value for every setting: a continuous scan left out is stored as its default, OFF.</summary>
        private static void KeepDefaults(WORKFLOW_INFORMATION_ENTRY workflow)
        {
            SCAN_SETTING_ENTRY scan = workflow.job_workflow_settings?.ext_send_workflow_settings?.job_settings?.scan_setting;
            if (scan != null && scan.continuous_scan == null)
            {
                scan.continuous_scan = new CONTINUOUS_SCAN_ENTRY { mode = CONTINUOUS_SCAN_ENTRY.MODE.OFF };
            }
        }

        private void PrintStored(WORKFLOW_INFORMATION_ENTRY workflow)
        {
            ORIGINAL_SIZE_SETTING_ENTRY size = workflow.job_workflow_settings?.ext_send_workflow_settings?.job_settings?.scan_setting?.original_size;
            state.Print("SE: stored workflow " + workflow.common.id + " \"" + workflow.common.workflow_name + "\""
                + (size != null && !string.IsNullOrEmpty(size.original_size) ? " original size " + size.original_size : ""));
        }
    }
}
