/*
 * Builds device connection settings from the command line, picks the HP or SE SOAP controller by
 * the first argument, and drives it through a fixed sequence: initialisation, service and user
 * lookups, a workflow's register, list, search, detail, update and delete calls, then logout. The
 * id returned by SetWorkflowData keys the later search, detail, update and delete calls, so
 * registration must come first; results are only printed, and the exit code is 2 for too few
 * arguments and 0 once every call has returned.
 */
using System;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

// Usage: dotnet run --project example -- HP|SE host port user password
// Registers one scan-to-folder workflow on the device, reads it back, updates and deletes it.
public static class Program
{
    public static int Main(string[] args)
    {
        // Arguments are read by position, args[0] through args[4]; extras are ignored, and fewer
        // end the run before any controller is made.
        if (args.Length < 5)
        {
            Console.WriteLine("usage: Example HP|SE host port user password");
            return 2;
        }
        DeviceSettingsValue device = new DeviceSettingsValue();
        device.IPAddress = args[1];
        device.CommunicationMethod = DeviceSettingsValue.COMMUNICATION_METHOD.HTTP;
        // Only the exact, case-sensitive "HP" selects no authentication; any other value, "hp"
        // included, selects MFP authentication here and the SE controller below.
        device.CommunicationData.authtype = args[0] == "HP"
            ? DeviceSettingsValue.AUTHENTICATION_TYPE.NO_AUTHENTICATION
            : DeviceSettingsValue.AUTHENTICATION_TYPE.MFP;
        device.CommunicationData.strUserName = args[3];
        device.CommunicationData.strPassword = args[4];

        // A non-numeric port makes int.Parse throw, ending the run with an exception rather than
        // the usage message.
        int port = int.Parse(args[2]);
        // The same test as for the authentication type, so the controller class and the
        // authentication type always agree.
        ISoapContoller controller = args[0] == "HP"
            ? new HPSoapController(device, port)
            : new SESoapController(device, port);
        Console.WriteLine("InitProc: " + controller.InitProc());

        ServiceInformation info = controller.GetServiceInformation();
        Console.WriteLine("Service: " + info.sModelName + " " + info.sVersion + " (" + info.sReleaseData + ")");
        UserInformation user = new UserInformation();
        // The user object is passed by ref, so the printed fields are whatever the controller left
        // in it.
        controller.GetUserInfomation(ref user);
        Console.WriteLine("User: " + user.sUserName + " <" + user.sEmailAddress + "> " + user.accessLevel);

        WorkflowSettingsValue workflow = new WorkflowSettingsValue();
        workflow.WorkflowName = "Invoices";
        workflow.IPAddress = "127.0.0.1";
        workflow.ShareFolder = "scans/invoices";
        workflow.LoginUserName = "scanner";
        workflow.LoginPassword = "folder-secret";
        workflow.PublicityData = WorkflowSettingsValue.Publicity.Published;
        workflow.AccessPermissionData = WorkflowSettingsValue.AccessPermission.Free;
        workflow.OwnerTypeData = WorkflowSettingsValue.OwnerType.Local;
        workflow.ImageModeData = WorkflowSettingsValue.ImageMode.FullColor;
        int id = controller.SetWorkflowData(workflow);
        Console.WriteLine("Registered: id " + id);

        Console.WriteLine("List: " + controller.GetWorkflowList().Count + " workflow(s), count " + controller.GetWorkflowCount());
        Console.WriteLine("By name: " + controller.SearchWorkflowByName("Invoices").Count + ", by id: " + controller.SearchWorkflowById(id).WorkflowName);
        WorkflowSettingsValue detail = controller.GetWorkflowDetailData(id, "");
        Console.WriteLine("Detail: " + detail.WorkflowName + " -> \\\\" + detail.IPAddress + "\\" + detail.ShareFolder);

        // Only the name is changed; the update sends back the object read by the detail call, so
        // its other fields go back as read.
        detail.WorkflowName = "Invoices 2026";
        controller.UpdateWorkflowData(detail, "");
        Console.WriteLine("Updated: " + controller.SearchWorkflowById(id).WorkflowName);
        controller.DeleteWorkflowData(id, "");
        Console.WriteLine("Deleted: count " + controller.GetWorkflowCount());
        Console.WriteLine("Logout: " + controller.Logout());
        return 0;
    }
}
