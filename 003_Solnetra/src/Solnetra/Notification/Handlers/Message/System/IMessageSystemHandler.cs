using System;
using Android.Runtime;

namespace Solnetra.Notification.Handlers.Message.System
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.notification.handlers.message.system']/interface[@name='MessageSystemHandler']"
	[Register ("com/solnetra/notification/handlers/message/system/MessageSystemHandler", "", "Solnetra.Notification.Handlers.Message.System.IMessageSystemHandlerInvoker")]
	public partial interface IMessageSystemHandler : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.system']/interface[@name='MessageSystemHandler']/method[@name='preHandleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("preHandleMessage", "(Landroid/os/Bundle;)Z", "GetPreHandleMessage_Landroid_os_Bundle_Handler:Solnetra.Notification.Handlers.Message.System.IMessageSystemHandlerInvoker, Solnetra")]
		bool PreHandleMessage (global::Android.OS.Bundle p0);

	}
}
