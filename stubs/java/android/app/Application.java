// Stand-in for Android's android.app.Application: the app's context object.
package android.app;

public class Application extends android.content.Context {
}
