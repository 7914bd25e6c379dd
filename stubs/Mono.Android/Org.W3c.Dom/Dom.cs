// Stand-in for Xamarin.Android's runtime (Mono.Android): the peers of org.w3c.dom's Document and Element, which the
// binding's registration callbacks name.
using Android.Runtime;

namespace Org.W3c.Dom {
	[Register ("org/w3c/dom/Document", DoNotGenerateAcw=true)]
	public interface IDocument : IJavaObject {
	}

	[Register ("org/w3c/dom/Element", DoNotGenerateAcw=true)]
	public interface IElement : IJavaObject {
	}
}
