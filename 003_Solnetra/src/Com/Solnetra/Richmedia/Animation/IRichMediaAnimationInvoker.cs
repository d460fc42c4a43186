/*
 * Wraps a Java object that implements the RichMediaAnimation interface, so managed code can call
 * it as an IRichMediaAnimation. The constructor first checks that the handle implements the
 * interface. It then keeps a global reference to the object's own runtime class, and the method
 * IDs for openAnimation and closeAnimation are looked up on that class on first use. The n_
 * methods work in the other direction: they turn raw JNI handles into managed objects and forward
 * each call to the managed interface method.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Richmedia.Animation
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.richmedia.animation']/interface[@name='RichMediaAnimation']"
	[global::Android.Runtime.Register ("com/solnetra/richmedia/animation/RichMediaAnimation", DoNotGenerateAcw=true)]
	internal class IRichMediaAnimationInvoker : global::Java.Lang.Object, global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface
		/// class. It is set in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRichMediaAnimationInvoker); }
		}

		/// <summary>
		/// Resolves the handle through Java.Lang.Object.GetObject, which picks or creates the
		/// managed wrapper; transfer states who owns the given reference.
		/// </summary>
		public static new global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A Java object that does not implement
		/// RichMediaAnimation is rejected here with an InvalidCastException that names its actual
		/// class, instead of producing a wrapper whose calls would fail later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.richmedia.animation.RichMediaAnimation"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted at most once: the field is zeroed afterwards, so a
		/// second Dispose skips DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRichMediaAnimationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global reference so it
			// stays valid beyond this call, and the local one is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate through which Java calls closeAnimation on a managed
		/// implementation.
		/// </summary>
		static Delegate cb_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate from n_CloseAnimation on the first request and returns the cached
		/// one after that.
		/// </summary>
		static Delegate GetCloseAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_Handler ()
		{
			if (cb_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_ == null)
				cb_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CloseAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_);
			return cb_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_;
		}

		/// <summary>
		/// Java calls this with raw handles. The receiver, both views and the listener are mapped
		/// to managed objects with DoNotTransfer, because the caller still owns those references.
		/// The managed CloseAnimation is then invoked.
		/// </summary>
		static void n_CloseAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.Animations.Animation.IAnimationListener p2 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation.IAnimationListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.CloseAnimation (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// A per-instance field rather than a static one, because the ID is looked up on this
		/// object's own runtime class held in class_ref.
		/// </summary>
		IntPtr id_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_;
		/// <summary>
		/// Packs the two views and the listener into three JValue slots in Java parameter order and
		/// calls closeAnimation virtually on the wrapped object. The signature string (View, View,
		/// Animation$AnimationListener) returning void must match the Java declaration exactly, or
		/// the lookup fails.
		/// </summary>
		public unsafe void CloseAnimation (global::Android.Views.View p0, global::Android.Views.View p1, global::Android.Views.Animations.Animation.IAnimationListener p2)
		{
			if (id_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_ == IntPtr.Zero)
				id_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_ = JNIEnv.GetMethodID (class_ref, "closeAnimation", "(Landroid/view/View;Landroid/view/View;Landroid/view/animation/Animation$AnimationListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_closeAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_, __args);
		}

		/// <summary>
		/// Static delegate cache for the openAnimation callback from Java.
		/// </summary>
		static Delegate cb_openAnimation_Landroid_view_View_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOpenAnimation_Landroid_view_View_Landroid_view_View_Handler ()
		{
			if (cb_openAnimation_Landroid_view_View_Landroid_view_View_ == null)
				cb_openAnimation_Landroid_view_View_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OpenAnimation_Landroid_view_View_Landroid_view_View_);
			return cb_openAnimation_Landroid_view_View_Landroid_view_View_;
		}

		/// <summary>
		/// Same as the closeAnimation entry point, but with two view arguments and no listener.
		/// </summary>
		static void n_OpenAnimation_Landroid_view_View_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.Animation.IRichMediaAnimation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OpenAnimation (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_openAnimation_Landroid_view_View_Landroid_view_View_;
		/// <summary>
		/// Two-argument form of the same call path as CloseAnimation; the method ID is cached per
		/// instance after the first lookup.
		/// </summary>
		public unsafe void OpenAnimation (global::Android.Views.View p0, global::Android.Views.View p1)
		{
			if (id_openAnimation_Landroid_view_View_Landroid_view_View_ == IntPtr.Zero)
				id_openAnimation_Landroid_view_View_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "openAnimation", "(Landroid/view/View;Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_openAnimation_Landroid_view_View_Landroid_view_View_, __args);
		}

		/// <summary>
		/// Class handle for the interface itself, found once when the type is initialized; Validate
		/// checks instances against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/richmedia/animation/RichMediaAnimation");
	}

}
