using System;
using Android.Runtime;

namespace Com.Solnetra.Notification.Handlers.Notification
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.notification.handlers.notification']/interface[@name='PushNotificationOpenHandler']"
	[Register ("com/solnetra/notification/handlers/notification/PushNotificationOpenHandler", "", "Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandlerInvoker")]
	public partial interface IPushNotificationOpenHandler : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.notification']/interface[@name='PushNotificationOpenHandler']/method[@name='postHandleNotification' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("postHandleNotification", "(Landroid/os/Bundle;)V", "GetPostHandleNotification_Landroid_os_Bundle_Handler:Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandlerInvoker, Solnetra")]
		void PostHandleNotification (global::Android.OS.Bundle p0);

	}
}
