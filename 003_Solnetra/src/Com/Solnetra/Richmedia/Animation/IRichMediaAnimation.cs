using System;
using Android.Runtime;

namespace Com.Solnetra.Richmedia.Animation
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.richmedia.animation']/interface[@name='RichMediaAnimation']"
	[Register ("com/solnetra/richmedia/animation/RichMediaAnimation", "", "Com.Solnetra.Richmedia.Animation.IRichMediaAnimationInvoker")]
	public partial interface IRichMediaAnimation : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia.animation']/interface[@name='RichMediaAnimation']/method[@name='closeAnimation' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.animation.Animation.AnimationListener']]"
		[Register ("closeAnimation", "(Landroid/view/View;Landroid/view/View;Landroid/view/animation/Animation$AnimationListener;)V", "GetCloseAnimation_Landroid_view_View_Landroid_view_View_Landroid_view_animation_Animation_AnimationListener_Handler:Com.Solnetra.Richmedia.Animation.IRichMediaAnimationInvoker, Solnetra")]
		void CloseAnimation (global::Android.Views.View p0, global::Android.Views.View p1, global::Android.Views.Animations.Animation.IAnimationListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia.animation']/interface[@name='RichMediaAnimation']/method[@name='openAnimation' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.View']]"
		[Register ("openAnimation", "(Landroid/view/View;Landroid/view/View;)V", "GetOpenAnimation_Landroid_view_View_Landroid_view_View_Handler:Com.Solnetra.Richmedia.Animation.IRichMediaAnimationInvoker, Solnetra")]
		void OpenAnimation (global::Android.Views.View p0, global::Android.Views.View p1);

	}
}
