// Stand-in for Android's android.content.Context: the app's context, which the SDK takes and does not use here.
package android.content;

public abstract class Context {
}
