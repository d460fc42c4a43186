/*
 * The binding library's jobs (JOBS.md 28-35), through its own classes on the JNI stand-in: values
 * go out through the right class, method and signature and come back, builders chain and carry
 * their values, invokers forward to Java-side objects, and the Java side reaches managed handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Com.Solnetra.Notification.Handlers.Notification;
using Com.Solnetra.Richmedia;
using Com.Solnetra.Richmedia.Animation;
using Com.Solnetra.Internal.Richmedia;
using Solnetra;
using Solnetra.Exception;
using Solnetra.Function;
using Solnetra.Internal.Chain;
using Solnetra.Internal.Preference;
using Solnetra.Internal.Registrar;
using Solnetra.Internal.Specific;
using Solnetra.Internal.Utils;
using Solnetra.Notification;
using Solnetra.Notification.Handlers.Message.System;
using Solnetra.Notification.Handlers.Message.User;
using Solnetra.Tags;
using Xunit;
using JavaObject = Java.Lang.Object;

namespace IXTALOR.Tests
{
    public class SolnetraBindingTests
    {
        /// <summary>
        /// Looks up the Java-side record behind a managed peer by its handle. The cast throws
        /// InvalidCastException if the table resolves that handle to anything other than a
        /// JniInstance.
        /// </summary>
        static JniInstance Of(IJavaObject peer) => (JniInstance) JniObjectTable.Resolve(peer.Handle);

        /// <summary>
        /// LINQ's Last with a predicate throws InvalidOperationException when no call of that name
        /// is in the log, so a missing JNI call fails the test here. Taking the latest match means
        /// earlier entries from other tests in the same log don't matter.
        /// </summary>
        static JniCall Last(string name) => JniObjectTable.CallLog.Last(c => c.Name == name);

        // What the Java side holds: a new object of the class, made through JNI.
        static IntPtr NewJava(string className)
        {
            // Finds the class and its no-argument constructor ("<init>" with signature "()V").
            // Both IDs are needed again in the two creation steps below.
            IntPtr cls = JNIEnv.FindClass(className), ctor = JNIEnv.GetMethodID(cls, "<init>", "()V");
            // Creation takes two steps, start and then finish, with the same class and
            // constructor. The handle from the start step is the one returned.
            IntPtr handle = JNIEnv.StartCreateInstance(cls, ctor);
            JNIEnv.FinishCreateInstance(handle, cls, ctor);
            return handle;
        }

        /// <summary>
        /// Wraps a fresh Java-side object in a managed peer of type T, with TransferLocalRef giving
        /// the local reference to that peer. If the Java class doesn't fit T, GetObject throws
        /// InvalidCastException, which the rich media test relies on.
        /// </summary>
        static T Java<T>(string className) where T : class, IJavaObject =>
            JavaObject.GetObject<T>(NewJava(className), JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Resolves an instance method ID by class, name and JNI signature, so a test can call from
        /// the Java side into a managed subclass.
        /// </summary>
        static IntPtr Method(string className, string name, string signature) =>
            JNIEnv.GetMethodID(JNIEnv.FindClass(className), name, signature);

        /// <summary>
        /// A bare managed peer implementing ICallback, with no members of its own, used only as an
        /// argument to registerForPushNotifications.
        /// </summary>
        class Callback : JavaObject, ICallback { }

        [Fact]
        public void PushNotificationsManagerSetsReadsAndSends()
        {
            var manager = PushNotificationsManager.Instance;
            // Instance gives the same manager on every read.
            Assert.Same(manager, PushNotificationsManager.Instance);
            manager.AppId = "APP-1";
            var set = Last("setAppId");
            // The setter must go out as setAppId on com/solnetra/Solnetra, taking one String and
            // returning void, with "APP-1" as its only argument.
            Assert.Equal(("com/solnetra/Solnetra", "(Ljava/lang/String;)V", "APP-1"), (set.ClassName, set.Signature, set.Args.Single()));
            Assert.Equal("APP-1", manager.AppId);
            manager.Language = "de";
            manager.SenderId = "1234";
            Assert.Equal(("de", "1234"), (manager.Language, manager.SenderId));
            // No token was ever set, so PushToken reads null.
            Assert.Null(manager.PushToken);

            var callback = new Callback();
            manager.RegisterForPushNotifications(callback);
            // The callback reaches Java as its peer: the logged argument is the same record that
            // its handle resolves to.
            Assert.Same(Of(callback), Last("registerForPushNotifications").Args.Single());
            var tags = Tags.IntTag("a", 1);
            manager.SendTags(tags);
            Assert.Same(Of(tags), Last("sendTags").Args.Single());
            manager.SendInappPurchase("sku", new Java.Math.BigDecimal("9.99"), "EUR");
            // The BigDecimal is the second of three arguments (index 1), and its record shows it
            // was built from the string "9.99".
            Assert.Equal("java.math.BigDecimal{new(\"9.99\")}", ((JniInstance) Last("sendInappPurchase").Args[1]).ToString());
            var notification = new LocalNotification.Builder().SetMessage("m").Build();
            var request = manager.ScheduleLocalNotification(notification);
            // The returned request records the call that made it, scheduleLocalNotification, and
            // holds the built notification as its only argument.
            Assert.Equal(("scheduleLocalNotification", Of(notification)), (Of(request).Call, Of(request).Args.Single()));

            manager.ClearLaunchNotification();
            manager.ClearPushHistory();
            Assert.Null(manager.LaunchNotification);
            Assert.Null(manager.PushHistory);
        }

        [Fact]
        public void TagsFactoriesGiveBundlesHoldingTheirCall()
        {
            // Each key is the Java call a factory must make, and each value is the bundle it
            // returns. A bundle prints as "com.solnetra.tags.TagsBundle{" + call + "}", for
            // example "com.solnetra.tags.TagsBundle{intTag(\"a\", 1)}". Lists print in brackets,
            // and Java objects print as their class plus their own constructor call.
            var bundles = new Dictionary<string, TagsBundle>
            {
                ["intTag(\"a\", 1)"] = Tags.IntTag("a", 1),
                ["longTag(\"b\", 2)"] = Tags.LongTag("b", 2L),
                ["booleanTag(\"c\", true)"] = Tags.BooleanTag("c", true),
                ["stringTag(\"d\", \"x\")"] = Tags.StringTag("d", "x"),
                ["incrementInt(\"e\", 3)"] = Tags.IncrementInt("e", 3),
                ["listTag(\"f\", [\"x\", \"y\"])"] = Tags.ListTag("f", new List<string> { "x", "y" }),
                ["appendList(\"g\", [\"z\"])"] = Tags.AppendList("g", new[] { "z" }),
                ["removeTag(\"h\")"] = Tags.RemoveTag("h"),
                ["dateTag(\"i\", java.util.Date{new()})"] = Tags.DateTag("i", new Java.Util.Date()),
                ["fromJson(org.json.JSONObject{new(\"{}\")})"] = Tags.FromJson(new Org.Json.JSONObject("{}")),
                ["empty()"] = Tags.Empty(),
            };
            // Deconstructing each KeyValuePair gives the expected call text and the bundle under
            // test.
            foreach (var (call, bundle) in bundles)
                Assert.Equal("com.solnetra.tags.TagsBundle{" + call + "}", bundle.ToString());
            // The factories are static Java methods, so the last appendList call carries the
            // IsStatic flag.
            Assert.True(Last("appendList").IsStatic);
        }

        [Fact]
        public void LocalNotificationBuilderChainsAndBuildCarriesItsValues()
        {
            var builder = new LocalNotification.Builder();
            var extras = new Bundle();
            // The array elements are evaluated left to right, so all eight setters run before
            // Build. Assert.All then checks that each returned value is the builder itself, which
            // is what lets calls chain.
            Assert.All(new[] { builder.SetMessage("m"), builder.SetDelay(60), builder.SetBanner("b"), builder.SetExtras(extras),
                builder.SetLargeIcon("l"), builder.SetSmallIcon("s"), builder.SetLink("k"), builder.SetTag("t") }, b => Assert.Same(builder, b));

            var built = Of(builder.Build());
            Assert.Equal(("com/solnetra/notification/LocalNotification", "build"), (built.ClassName, built.Call));
            // The field names are read in setter order. Delay compares as the int 60, and Extras
            // compares as the bundle's Java-side record rather than the managed Bundle.
            Assert.Equal(new object[] { "m", 60, "b", Of(extras), "l", "s", "k", "t" },
                new[] { "Message", "Delay", "Banner", "Extras", "LargeIcon", "SmallIcon", "Link", "Tag" }.Select(k => built.Fields[k]));
        }

        /// <summary>
        /// A managed subclass of the Java handler. Its override stores the message it receives, so
        /// the test can see a Java-side call reach managed code.
        /// </summary>
        class Handler : NotificationMessageHandler
        {
            public PushMessage Handled;

            protected override void HandleNotification(PushMessage p0) => Handled = p0;
        }

        [Fact]
        public void MessageHandlersChainsAndCreatedEvent()
        {
            var chain = MessageHandleChainProvider.HandleProcessor;
            // HandleProcessor gives the same chain on each read.
            Assert.Same(chain, MessageHandleChainProvider.HandleProcessor);
            Assert.IsAssignableFrom<IChain>(MessageSystemHandleChainProvider.MessageSystemChain);
            Assert.IsAssignableFrom<IChain>(NotificationOpenHandlerChainProvider.NotificationOpenHandlerChain);

            var handler = new Handler();
            IntPtr message = NewJava("com/solnetra/notification/PushMessage");
            // Java-side dispatch: handleNotification is called on the handler's peer with the raw
            // message handle, which should land in the managed override.
            JNIEnv.CallVoidMethod(handler.Handle, Method("com/solnetra/notification/handlers/message/user/NotificationMessageHandler",
                "handleNotification", "(Lcom/solnetra/notification/PushMessage;)V"), new JValue(message));
            // DoNotTransfer leaves the raw handle's reference with the test. Sameness shows the
            // override received the very wrapper that belongs to that handle.
            Assert.Same(JavaObject.GetObject<PushMessage>(message, JniHandleOwnership.DoNotTransfer), handler.Handled);

            var javaHandler = Java<IMessageHandler>("com/solnetra/notification/handlers/message/user/MessageHandler");
            javaHandler.HandlePushMessage(handler.Handled);
            // The opposite direction: a Java-made MessageHandler is called from managed code. Its
            // wrapper must resolve to its own record, and handlePushMessage must receive the
            // message's record as its only argument.
            Assert.Equal((Of(javaHandler), (object) Of(handler.Handled)), (JniObjectTable.Resolve(javaHandler.Handle), Last("handlePushMessage").Args.Single()));
            // A newly made system handler answers false to preHandleMessage for an empty Bundle.
            Assert.False(Java<IMessageSystemHandler>("com/solnetra/notification/handlers/message/system/MessageSystemHandler").PreHandleMessage(new Bundle()));

            IntPtr createdEvent = NewJava("com/solnetra/notification/handlers/message/user/NotificationCreatedEvent");
            // The tag is set from the Java side with a new Java string and then read back through
            // the managed wrapper.
            JNIEnv.CallVoidMethod(createdEvent, Method("com/solnetra/notification/handlers/message/user/NotificationCreatedEvent",
                "setMessageTag", "(Ljava/lang/String;)V"), new JValue(JNIEnv.NewString("tag")));
            var read = JavaObject.GetObject<NotificationCreatedEvent>(createdEvent, JniHandleOwnership.TransferLocalRef);
            // MessageId was never set, so it reads 0.
            Assert.Equal(("tag", 0), (read.MessageTag, read.MessageId));
        }

        /// <summary>
        /// A managed presenting delegate whose ShouldPresent returns true only when the media's
        /// IsRequired reads false. Its other callbacks do nothing.
        /// </summary>
        class Presenter : JavaObject, IRichMediaPresentingDelegate
        {
            public void OnClose(RichMedia p0) { }
            public void OnError(RichMedia p0, SolnetraException p1) { }
            public void OnPresent(RichMedia p0) { }
            public bool ShouldPresent(RichMedia p0) => p0.IsRequired == false;
        }

        [Fact]
        public void RichMediaStyleAnimationAndPresentingDelegate()
        {
            var style = RichMediaManager.RichMediaStyle;
            style.BackgroundColor = 0x336699;
            style.TimeOutBackButtonEnable = 5000L;
            // Both values are read again through RichMediaManager, so they must be kept on the
            // style it hands out. 0x336699 is 3368601 as an int.
            Assert.Equal((0x336699, 5000L), (RichMediaManager.RichMediaStyle.BackgroundColor, RichMediaManager.RichMediaStyle.TimeOutBackButtonEnable));

            var animation = Java<IRichMediaAnimation>("com/solnetra/richmedia/animation/RichMediaAnimation");
            style.RichMediaAnimation = animation;
            Assert.Same(animation, style.RichMediaAnimation);
            var view = Java<Android.Views.View>("android/view/View");
            animation.OpenAnimation(view, view);
            var open = Last("openAnimation");
            Assert.Equal("com/solnetra/richmedia/animation/RichMediaAnimation", open.ClassName);
            // The same view is passed twice and logged twice, in argument order.
            Assert.Equal(new object[] { Of(view), Of(view) }, open.Args);
            // A RichMedia object can't be wrapped as IRichMediaAnimation, so GetObject throws
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => Java<IRichMediaAnimation>("com/solnetra/richmedia/RichMedia"));

            var presenter = new Presenter();
            RichMediaManager.SetDelegate(presenter);
            IntPtr media = NewJava("com/solnetra/richmedia/RichMedia");
            // Java calls shouldPresent on the presenter registered through SetDelegate, passing a
            // freshly made RichMedia. True here means that media's IsRequired reads false.
            Assert.True(JNIEnv.CallBooleanMethod(presenter.Handle, Method("com/solnetra/richmedia/RichMediaPresentingDelegate",
                "shouldPresent", "(Lcom/solnetra/richmedia/RichMedia;)Z"), new JValue(media)));
            // ValueOf with the constant's name gives the same instance as the static field.
            Assert.Same(RichMedia.Source.InAppSource, RichMedia.Source.ValueOf("InAppSource"));
            ResourceAction.PerformRemoteUrlAction("https://example.org");
            // The static helper forwards the URL string unchanged as its one argument.
            Assert.Equal("https://example.org", Last("performRemoteUrlAction").Args.Single());
        }

        [Fact]
        public void DeviceSpecificProviderBuildsWithFcmDeviceSpecific()
        {
            var specific = FcmDeviceSpecificIniter.Create();
            var builder = new DeviceSpecificProvider.Builder();
            Assert.Same(builder, builder.SetDeviceSpecific(specific));
            var provider = Of(builder.Build(true));
            // Build(true) records the flag as its only argument, and the specific passed to
            // SetDeviceSpecific is kept in the DeviceSpecific field.
            Assert.Equal(("com/solnetra/internal/specific/DeviceSpecificProvider", "build", true, Of(specific)),
                (provider.ClassName, provider.Call, provider.Args.Single(), provider.Fields["DeviceSpecific"]));
            Assert.Equal("com/solnetra/internal/specific/DeviceSpecific", Of(specific).ClassName);
            Assert.Same(DeviceSpecificProvider.Instance, DeviceSpecificProvider.Instance);
            // PushRegistrar is a method here, and its result must be an IPushRegistrar.
            Assert.IsAssignableFrom<IPushRegistrar>(DeviceSpecificProvider.Instance.PushRegistrar());
        }

        [Fact]
        public void PreferenceValuesKeepWhatIsSet()
        {
            var flag = new PreferenceBooleanValue(null, "enabled", false);
            // The constructor passes null, the key and the default value straight through, in that
            // order.
            Assert.Equal(new object[] { null, "enabled", false }, Of(flag).Args);
            flag.Set(true);
            Assert.True(flag.Get());

            var stringClass = JavaObject.GetObject<Java.Lang.Class>(JNIEnv.FindClass("java/lang/String"), JniHandleOwnership.TransferLocalRef);
            var type = new PreferenceClassValue(null, "type", stringClass);
            // Although stringClass was passed to the constructor, Get reads null until Set is
            // called.
            Assert.Null(type.Get());
            type.Set(stringClass);
            Assert.Same(stringClass, type.Get());

            var history = new PreferenceArrayListValue(null, "history", 16);
            history.ReplaceAll(new List<string> { "a", "b" });
            // The managed List reaches Java as one list object whose items are "a" and "b", in
            // order.
            Assert.Equal(new object[] { "a", "b" }, ((JniInstance) Last("replaceAll").Args.Single()).Items);
        }

        [Fact]
        public void RegistrarHelperActivitiesAndVibrateType()
        {
            NotificationRegistrarHelper.OnRegisteredForRemoteNotifications("token-1");
            var call = Last("onRegisteredForRemoteNotifications");
            Assert.Equal(("com/solnetra/internal/utils/NotificationRegistrarHelper", "(Ljava/lang/String;)V", "token-1"), (call.ClassName, call.Signature, call.Args.Single()));
            // Reporting a token doesn't make IsRegisteredForRemoteNotifications read true.
            Assert.False(NotificationRegistrarHelper.IsRegisteredForRemoteNotifications);

            var activity = new PermissionActivity();
            PermissionActivity.RequestPermissions(activity, new[] { "android.permission.POST_NOTIFICATIONS" });
            var request = Last("requestPermissions");
            Assert.Same(Of(activity), request.Args[0]);
            // The activity goes first, and the permissions reach Java as one string array holding
            // the single permission.
            Assert.Equal(new object[] { "android.permission.POST_NOTIFICATIONS" }, ((JniInstance) request.Args[1]).Items);
            Assert.Equal("com/solnetra/internal/utils/TranslucentActivity", Of(new TranslucentActivity()).ClassName);

            // ValueOf takes the Java constant name NO_VIBRATE, not the managed name NoVibrate.
            Assert.Same(VibrateType.NoVibrate, VibrateType.ValueOf("NO_VIBRATE"));
            // Values returns exactly three constants, in the order Always, DefaultMode, NoVibrate.
            Assert.Equal(new[] { VibrateType.Always, VibrateType.DefaultMode, VibrateType.NoVibrate }, VibrateType.Values());
            // An unknown name such as "LOUD" throws ArgumentException.
            Assert.Throws<ArgumentException>(() => VibrateType.ValueOf("LOUD"));
            var fromInt = Of(VibrateType.FromInt(2));
            // FromInt forwards 2 to the static fromInt on VibrateType. Which constant comes back
            // is not checked.
            Assert.Equal(("com/solnetra/notification/VibrateType", "fromInt", 2), (fromInt.ClassName, fromInt.Call, fromInt.Args.Single()));
        }
    }
}
