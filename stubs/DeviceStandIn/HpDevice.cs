// A stand-in for the multifunction device (not the device's own code): the HP side, sellelor_settings, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using BRAVALIA.AuthServiceController;
using BRAVALIA.SellelorPasswordEncrypt;
using WF = BRAVALIA.SELLELORSendingWorkflow;

namespace DeviceStandIn
{
    public class HpDevice : sellelor_settings
    {
        private readonly DeviceState state;
        private readonly object sync = new object();
        private readonly SortedDictionary<int, WF.SENDING_WORKFLOW_INFORMATION_ENTRY> workflows = new SortedDictionary<int, WF.SENDING_WORKFLOW_INFORMATION_ENTRY>();
        private readonly Enumerations<WF.SENDING_WORKFLOW_INFORMATION_ENTRY> enumerations = new Enumerations<WF.SENDING_WORKFLOW_INFORMATION_ENTRY>();
        private int nextId = 1;
        private string challenge = "";

        public HpDevice(DeviceState state)
        {
            this.state = state;
        }

        public get_service_informationResponse get_service_information(get_service_informationRequest request)
        {
            challenge = Guid.NewGuid().ToString("N");
            return new get_service_informationResponse
            {
                result = RESULT_CODE_TYPE.RESULT_CODE_OK,
                model_name = state.Options.ModelName,
                release_date = state.Options.ReleaseDate,
                version = state.Options.Version,
                information = challenge,
            };
        }

        public get_authentication_statusResponse get_authentication_status(get_authentication_statusRequest request)
        {
            AUTHENTICATION_STATUS_TYPE status = state.Options.Auth == "local" ? AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_LOCAL
                : state.Options.Auth == "network" ? AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NETWORK
                : AUTHENTICATION_STATUS_TYPE.AUTHENTICATION_STATUS_NOT_ALLOW;
            return new get_authentication_statusResponse { result = RESULT_CODE_TYPE.RESULT_CODE_OK, authentication_method = status };
        }

        public login_systemResponse login_system(login_systemRequest request)
        {
            string expected = new SellelorPasswordEncrypt().getPasswordString(state.Options.UserName, state.Options.Password, challenge);
            if (request.userid != state.Options.UserName || request.password != expected)
            {
                return new login_systemResponse { result = RESULT_CODE_TYPE.RESULT_CODE_ERROR };
            }
            return new login_systemResponse
            {
                result = RESULT_CODE_TYPE.RESULT_CODE_OK,
                usertoken = new USERTOKEN_ENTRY { token = state.IssueToken(), encode = "NONE" },
            };
        }

        public logout_systemResponse logout_system(logout_systemRequest request)
        {
            bool ended = state.EndToken(request.usertoken?.token);
            return new logout_systemResponse { result = ended ? RESULT_CODE_TYPE.RESULT_CODE_OK : RESULT_CODE_TYPE.RESULT_CODE_ERROR };
        }

        public get_user_informationResponse get_user_information(get_user_informationRequest request)
        {
            if (!state.IsLive(request.usertoken?.token))
            {
                return new get_user_informationResponse { result = RESULT_CODE_TYPE.RESULT_CODE_ERROR };
            }
            ACCESS_LEVEL_TYPE level = state.Options.AccessLevel == "DEFAULT_ADMINISTRATOR" ? ACCESS_LEVEL_TYPE.ACCESS_LEVEL_DEFAULT_ADMINISTRATOR
                : state.Options.AccessLevel == "ADMINISTRATOR" ? ACCESS_LEVEL_TYPE.ACCESS_LEVEL_ADMIN
                : ACCESS_LEVEL_TYPE.ACCESS_LEVEL_USER;
            return new get_user_informationResponse
            {
                result = RESULT_CODE_TYPE.RESULT_CODE_OK,
                user_information = new USER_INFORMATION_ENTRY { user_name = state.Options.UserName, email_address = state.Options.Email, access_level = level },
            };
        }

        public WF.create_sending_workflow_information_enumerationResponse create_sending_workflow_information_enumeration(WF.create_sending_workflow_information_enumerationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                string enumeration = enumerations.Create(workflows.Values, request.number);
                return new WF.create_sending_workflow_information_enumerationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, enumeration = enumeration };
            }
        }

        public WF.get_sending_workflow_information_listResponse get_sending_workflow_information_list(WF.get_sending_workflow_information_listRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                List<WF.SENDING_WORKFLOW_INFORMATION_ENTRY> page = enumerations.Next(request.enumeration);
                if (page == null)
                {
                    return new WF.get_sending_workflow_information_listResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_ERROR };
                }
                if (page.Count == 0)
                {
                    return new WF.get_sending_workflow_information_listResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_ALL_GET_COMPLETE };
                }
                return new WF.get_sending_workflow_information_listResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, sending_workflow_information = page.Select(Reference).ToArray() };
            }
        }

        public WF.destroy_sending_workflow_information_enumerationResponse destroy_sending_workflow_information_enumeration(WF.destroy_sending_workflow_information_enumerationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                bool known = enumerations.Destroy(request.enumeration);
                return new WF.destroy_sending_workflow_information_enumerationResponse { result = known ? WF.RESULT_CODE_TYPE.RESULT_CODE_OK : WF.RESULT_CODE_TYPE.RESULT_CODE_ERROR };
            }
        }

        public WF.get_detail_sending_worklow_informationResponse get_detail_sending_worklow_information(WF.get_detail_sending_worklow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                List<WF.SENDING_WORKFLOW_INFORMATION_ENTRY> found = new List<WF.SENDING_WORKFLOW_INFORMATION_ENTRY>();
                foreach (WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification in request.sending_workflow_identification_information ?? new WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[0])
                {
                    WF.RESULT_CODE_TYPE check = Check(identification);
                    if (check != WF.RESULT_CODE_TYPE.RESULT_CODE_OK)
                    {
                        return new WF.get_detail_sending_worklow_informationResponse { result = check };
                    }
                    found.Add(workflows[identification.id]);
                }
                return new WF.get_detail_sending_worklow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, detail_information = found.ToArray() };
            }
        }

        public WF.add_sending_workflow_informationResponse add_sending_workflow_information(WF.add_sending_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                WF.SENDING_WORKFLOW_INFORMATION_ENTRY workflow = request.sending_workflow_information;
                if (workflow == null || workflow.common == null)
                {
                    return new WF.add_sending_workflow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_ERROR };
                }
                int id = nextId++;
                workflow.common.id = id;
                workflow.common.idSpecified = true;
                workflows[id] = workflow;
                state.Print("HP: stored workflow " + id + " \"" + workflow.common.workflow_name + "\"");
                return new WF.add_sending_workflow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, id = id, idSpecified = true };
            }
        }

        public WF.update_sending_workflow_informationResponse update_sending_workflow_information(WF.update_sending_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                foreach (WF.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY update in request.sending_workflow_update_information ?? new WF.SENDING_WORKFLOW_UPDATE_INFORMATION_ENTRY[0])
                {
                    WF.RESULT_CODE_TYPE check = Check(update.identification);
                    if (check != WF.RESULT_CODE_TYPE.RESULT_CODE_OK)
                    {
                        return new WF.update_sending_workflow_informationResponse { result = check };
                    }
                    WF.SENDING_WORKFLOW_INFORMATION_ENTRY old = workflows[update.identification.id];
                    WF.SENDING_WORKFLOW_INFORMATION_ENTRY workflow = update.information;
                    // A password left out keeps the one stored.
                    workflow.password = workflow.password ?? old.password;
                    if (workflow.destination_settings != null && workflow.destination_settings.login_password == null && old.destination_settings != null)
                    {
                        workflow.destination_settings.login_password = old.destination_settings.login_password;
                    }
                    workflow.common.id = update.identification.id;
                    workflow.common.idSpecified = true;
                    workflows[update.identification.id] = workflow;
                    state.Print("HP: stored workflow " + workflow.common.id + " \"" + workflow.common.workflow_name + "\"");
                }
                return new WF.update_sending_workflow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK };
            }
        }

        public WF.delete_sending_workflow_informationResponse delete_sending_workflow_information(WF.delete_sending_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                foreach (WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification in request.sending_workflow_identification_information ?? new WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[0])
                {
                    WF.RESULT_CODE_TYPE check = Check(identification);
                    if (check != WF.RESULT_CODE_TYPE.RESULT_CODE_OK)
                    {
                        return new WF.delete_sending_workflow_informationResponse { result = check };
                    }
                    workflows.Remove(identification.id);
                    state.Print("HP: deleted workflow " + identification.id);
                }
                return new WF.delete_sending_workflow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK };
            }
        }

        public WF.delete_all_sending_workflow_informationResponse delete_all_sending_workflow_information(WF.delete_all_sending_workflow_informationRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                workflows.Clear();
                state.Print("HP: deleted all workflows");
                return new WF.delete_all_sending_workflow_informationResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK };
            }
        }

        public WF.get_sending_workflow_information_countResponse get_sending_workflow_information_count(WF.get_sending_workflow_information_countRequest request)
        {
            state.RequireToken();
            lock (sync)
            {
                return new WF.get_sending_workflow_information_countResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, count = workflows.Count, countSpecified = true };
            }
        }

        public WF.search_sending_workflow_information_by_nameResponse search_sending_workflow_information_by_name(WF.search_sending_workflow_information_by_nameRequest request)
        {
            lock (sync)
            {
                WF.SENDING_WORKFLOW_COMMON_ENTRY[] found = workflows.Values.Where(w => w.common.workflow_name == request.workflow_name).Select(w => w.common).ToArray();
                return new WF.search_sending_workflow_information_by_nameResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, sending_workflow_information = found };
            }
        }

        public WF.search_sending_workflow_information_by_idResponse search_sending_workflow_information_by_id(WF.search_sending_workflow_information_by_idRequest request)
        {
            lock (sync)
            {
                WF.SENDING_WORKFLOW_INFORMATION_ENTRY workflow;
                if (!workflows.TryGetValue(request.workflow_id, out workflow))
                {
                    return new WF.search_sending_workflow_information_by_idResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_ERROR };
                }
                return new WF.search_sending_workflow_information_by_idResponse { result = WF.RESULT_CODE_TYPE.RESULT_CODE_OK, sending_workflow_information = workflow.common };
            }
        }

        private static WF.SENDING_WORKFLOW_REFERENCE_ENTRY Reference(WF.SENDING_WORKFLOW_INFORMATION_ENTRY workflow)
        {
            return new WF.SENDING_WORKFLOW_REFERENCE_ENTRY
            {
                common = workflow.common,
                access_permission = string.IsNullOrEmpty(workflow.password) ? WF.ACCESS_PERMISSION_TYPE.ACCESS_PERMISSION_TYPE_PERMIT_ANYONE : WF.ACCESS_PERMISSION_TYPE.ACCESS_PERMISSION_TYPE_PERMIT_IF_PASSWORD_MATCHES,
            };
        }

        /// <summary>The workflow must exist and the password sent must be the one stored.</summary>
        private WF.RESULT_CODE_TYPE Check(WF.SENDING_WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY identification)
        {
            WF.SENDING_WORKFLOW_INFORMATION_ENTRY workflow;
            if (identification == null || !workflows.TryGetValue(identification.id, out workflow))
            {
                return WF.RESULT_CODE_TYPE.RESULT_CODE_ERROR;
            }
            return (identification.password ?? "") == (workflow.password ?? "") ? WF.RESULT_CODE_TYPE.RESULT_CODE_OK : WF.RESULT_CODE_TYPE.RESULT_CODE_WORKFLOW_PASSWORD_IS_INVALID;
        }
    }
}
