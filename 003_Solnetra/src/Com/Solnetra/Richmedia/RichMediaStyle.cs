/*
 * Managed peer for the Java RichMediaStyle class, which holds an int BackgroundColor, a
 * RichMediaAnimation and a long TimeOutBackButtonEnable. Managed code reads and writes these
 * values through JNI property accessors. The static n_ methods let Java reach a managed subclass's
 * overrides, and the Register attributes name the handler methods that supply their cached
 * delegates. Each accessor picks a virtual call or a non-virtual call to the Java base
 * implementation, depending on whether the object is a managed subclass. The public constructor
 * builds the Java object itself and takes a separate route for subclasses.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Richmedia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaStyle']"
	[global::Android.Runtime.Register ("com/solnetra/richmedia/RichMediaStyle", DoNotGenerateAcw=true)]
	public class RichMediaStyle : global::Java.Lang.Object {

		/// <summary>
		/// Class handle cache, filled on the first class_ref read and shared by every method ID
		/// lookup in this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/richmedia/RichMediaStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// When the runtime type differs from ThresholdType, the accessors below call this Java
		/// class non-virtually. This keeps a managed override that calls base from looping back
		/// into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RichMediaStyle); }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of creating one; transfer states who owns
		/// the given reference.
		/// </summary>
		protected RichMediaStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java constructor taking (int, RichMediaAnimation); used only when the
		/// exact type is RichMediaStyle.
		/// </summary>
		static IntPtr ctor_ILcom_solnetra_richmedia_animation_RichMediaAnimation_;

		// This method is explicitly implemented to support passing constructor arguments to managed subclasses.
		[global::Android.Runtime.Register (".ctor", "(ILcom/solnetra/richmedia/animation/RichMediaAnimation;)V", "")]
		public unsafe RichMediaStyle (int p0, global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set at this point means a Java object exists for this peer, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments go in Java order, the int first and then the animation object, matching
			// the signature (I, RichMediaAnimation) returning void.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass, the Java object must be of the subclass's own Java type so
			// that Java calls reach the overrides. StartCreateInstance therefore takes the managed
			// type and the signature instead of a cached constructor ID.
			if (GetType () != typeof (RichMediaStyle)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(ILcom/solnetra/richmedia/animation/RichMediaAnimation;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two. The handle is set from StartCreateInstance before
				// FinishCreateInstance runs the Java constructor, so this peer is already bound to
				// the handle while that constructor executes.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(ILcom/solnetra/richmedia/animation/RichMediaAnimation;)V", __args);
				return;
			}

			// For the exact RichMediaStyle type, the constructor is looked up on class_ref once
			// and reused by later constructions.
			if (ctor_ILcom_solnetra_richmedia_animation_RichMediaAnimation_ == IntPtr.Zero)
				ctor_ILcom_solnetra_richmedia_animation_RichMediaAnimation_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/solnetra/richmedia/animation/RichMediaAnimation;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, ctor_ILcom_solnetra_richmedia_animation_RichMediaAnimation_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, ctor_ILcom_solnetra_richmedia_animation_RichMediaAnimation_, __args);
		}


		/// <summary>
		/// Static cache for the delegate through which Java reads BackgroundColor from a managed
		/// subclass.
		/// </summary>
		static Delegate cb_getBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the BackgroundColor getter. It builds the delegate
		/// from n_GetBackgroundColor on the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the handle and returns its
		/// BackgroundColor, which may be a managed override.
		/// </summary>
		static int n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundColor;
		}
#pragma warning restore 0169

		static Delegate cb_setBackgroundColor_I;
#pragma warning disable 0169
		static Delegate GetSetBackgroundColor_IHandler ()
		{
			if (cb_setBackgroundColor_I == null)
				cb_setBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBackgroundColor_I);
			return cb_setBackgroundColor_I;
		}

		/// <summary>
		/// Setter counterpart: the Java int arrives as p0 and is assigned through the managed
		/// property, so any managed override of the setter runs.
		/// </summary>
		static void n_SetBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// These IDs serve only the exact-type path; the non-virtual path looks its ID up on
		/// ThresholdClass on every call.
		/// </summary>
		static IntPtr id_getBackgroundColor;
		static IntPtr id_setBackgroundColor_I;
		public virtual unsafe int BackgroundColor {
			[global::Android.Runtime.Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler")]
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				// For the exact RichMediaStyle type this is an ordinary virtual Java call. For a
				// managed subclass it is a non-virtual call to the Java getBackgroundColor, so
				// base.BackgroundColor inside an override reads the Java value instead of
				// dispatching back through n_GetBackgroundColor.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getBackgroundColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackgroundColor", "()I"));
			}

			[global::Android.Runtime.Register ("setBackgroundColor", "(I)V", "GetSetBackgroundColor_IHandler")]
			set {
				if (id_setBackgroundColor_I == IntPtr.Zero)
					id_setBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(I)V");
				// The new color is passed as the single int argument of setBackgroundColor(int).
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same virtual or non-virtual choice as the getter, for the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBackgroundColor_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBackgroundColor", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Static delegate cache for Java calls to getRichMediaAnimation on a managed subclass.
		/// </summary>
		static Delegate cb_getRichMediaAnimation;
#pragma warning disable 0169
		static Delegate GetGetRichMediaAnimationHandler ()
		{
			if (cb_getRichMediaAnimation == null)
				cb_getRichMediaAnimation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRichMediaAnimation);
			return cb_getRichMediaAnimation;
		}

		/// <summary>
		/// Returns the managed animation as a new local JNI handle, which the Java caller receives
		/// as the return value.
		/// </summary>
		static IntPtr n_GetRichMediaAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RichMediaAnimation);
		}
#pragma warning restore 0169

		static Delegate cb_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_;
#pragma warning disable 0169
		static Delegate GetSetRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_Handler ()
		{
			if (cb_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_ == null)
				cb_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_);
			return cb_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_;
		}

		static void n_SetRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming animation handle is mapped to a managed IRichMediaAnimation without
			// taking ownership, then assigned through the managed property.
			global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RichMediaAnimation = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same split as for BackgroundColor: cached IDs for direct calls, and a lookup on
		/// ThresholdClass on every subclass call.
		/// </summary>
		static IntPtr id_getRichMediaAnimation;
		static IntPtr id_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_;
		public virtual unsafe global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation RichMediaAnimation {
			[global::Android.Runtime.Register ("getRichMediaAnimation", "()Lcom/solnetra/richmedia/animation/RichMediaAnimation;", "GetGetRichMediaAnimationHandler")]
			get {
				if (id_getRichMediaAnimation == IntPtr.Zero)
					id_getRichMediaAnimation = JNIEnv.GetMethodID (class_ref, "getRichMediaAnimation", "()Lcom/solnetra/richmedia/animation/RichMediaAnimation;");
				// The Java call returns a local reference. TransferLocalRef hands that reference
				// to GetObject, which becomes responsible for releasing it once the managed
				// wrapper is obtained.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (JNIEnv.CallObjectMethod (Handle, id_getRichMediaAnimation), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRichMediaAnimation", "()Lcom/solnetra/richmedia/animation/RichMediaAnimation;")), JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("setRichMediaAnimation", "(Lcom/solnetra/richmedia/animation/RichMediaAnimation;)V", "GetSetRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_Handler")]
			set {
				if (id_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_ == IntPtr.Zero)
					id_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_ = JNIEnv.GetMethodID (class_ref, "setRichMediaAnimation", "(Lcom/solnetra/richmedia/animation/RichMediaAnimation;)V");
				JValue* __args = stackalloc JValue [1];
				// The animation goes as an object reference in the single JValue slot of
				// setRichMediaAnimation(RichMediaAnimation).
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setRichMediaAnimation_Lcom_solnetra_richmedia_animation_RichMediaAnimation_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRichMediaAnimation", "(Lcom/solnetra/richmedia/animation/RichMediaAnimation;)V"), __args);
			}
		}

		/// <summary>
		/// The Java return type is long ("J" in the signature), so this delegate returns a 64-bit
		/// long.
		/// </summary>
		static Delegate cb_getTimeOutBackButtonEnable;
#pragma warning disable 0169
		static Delegate GetGetTimeOutBackButtonEnableHandler ()
		{
			if (cb_getTimeOutBackButtonEnable == null)
				cb_getTimeOutBackButtonEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeOutBackButtonEnable);
			return cb_getTimeOutBackButtonEnable;
		}

		/// <summary>
		/// Returns the managed property to Java as a long; a managed subclass override supplies the
		/// value here.
		/// </summary>
		static long n_GetTimeOutBackButtonEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeOutBackButtonEnable;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeOutBackButtonEnable_J;
#pragma warning disable 0169
		static Delegate GetSetTimeOutBackButtonEnable_JHandler ()
		{
			if (cb_setTimeOutBackButtonEnable_J == null)
				cb_setTimeOutBackButtonEnable_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimeOutBackButtonEnable_J);
			return cb_setTimeOutBackButtonEnable_J;
		}

		/// <summary>
		/// The Java long arrives as the 64-bit p0 and is written through the managed property.
		/// </summary>
		static void n_SetTimeOutBackButtonEnable_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Solnetra.Richmedia.RichMediaStyle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeOutBackButtonEnable = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTimeOutBackButtonEnable;
		static IntPtr id_setTimeOutBackButtonEnable_J;
		/// <summary>
		/// Both signatures use "J", so values travel as 64-bit integers in each direction without
		/// narrowing.
		/// </summary>
		public virtual unsafe long TimeOutBackButtonEnable {
			[global::Android.Runtime.Register ("getTimeOutBackButtonEnable", "()J", "GetGetTimeOutBackButtonEnableHandler")]
			get {
				if (id_getTimeOutBackButtonEnable == IntPtr.Zero)
					id_getTimeOutBackButtonEnable = JNIEnv.GetMethodID (class_ref, "getTimeOutBackButtonEnable", "()J");
				// CallLongMethod is used for the exact type, and a non-virtual call on
				// ThresholdClass for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getTimeOutBackButtonEnable);
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeOutBackButtonEnable", "()J"));
			}

			[global::Android.Runtime.Register ("setTimeOutBackButtonEnable", "(J)V", "GetSetTimeOutBackButtonEnable_JHandler")]
			set {
				if (id_setTimeOutBackButtonEnable_J == IntPtr.Zero)
					id_setTimeOutBackButtonEnable_J = JNIEnv.GetMethodID (class_ref, "setTimeOutBackButtonEnable", "(J)V");
				// One JValue holding the 64-bit value, matching setTimeOutBackButtonEnable(long).
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTimeOutBackButtonEnable_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeOutBackButtonEnable", "(J)V"), __args);
			}
		}
	}
}
