using System;
using Android.Runtime;

namespace Solnetra.Notification.Handlers.Message.User
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/interface[@name='MessageHandler']"
	[Register ("com/solnetra/notification/handlers/message/user/MessageHandler", "", "Solnetra.Notification.Handlers.Message.User.IMessageHandlerInvoker")]
	public partial interface IMessageHandler : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/interface[@name='MessageHandler']/method[@name='handlePushMessage' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[Register ("handlePushMessage", "(Lcom/solnetra/notification/PushMessage;)V", "GetHandlePushMessage_Lcom_solnetra_notification_PushMessage_Handler:Solnetra.Notification.Handlers.Message.User.IMessageHandlerInvoker, Solnetra")]
		void HandlePushMessage (global::Solnetra.Notification.PushMessage p0);

	}
}
