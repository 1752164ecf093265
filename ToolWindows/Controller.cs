/*
 * Holds one shared Controller that creates three docked tool windows through the Visual Studio
 * automation model (EnvDTE) and keeps a reference to each. Each Create method loads the
 * ToolWindows assembly and passes its location and a type name to CreateToolWindow, which hosts
 * that type through Windows2.CreateToolWindow2. The Create method then sets the height, docking
 * and tab picture, and links the window into the main window with auto-hide. Each window property
 * returns null until its Create method has run.
 */
using System;
using EnvDTE;
using System.Runtime.InteropServices;
using System.Reflection;
using EnvDTE80;

namespace ToolWindows
{
  public class Controller
  {
    public const string brokersWindowCaption = "Brokers";
    public const string infrastructureWindowCaption = "Service Broker infrastructure";
    public const string allTheRestWindowCaption = "All the rest...";

    Window brokersWindow = null;
    public Window BrokersWindow
    {
      get {
        return brokersWindow;
      }
    }
    Window infrastructureWindow = null;
    public Window InfrastructureWindow
    {
      get
      {
        return infrastructureWindow;
      }
    }

    Window allTheRestWindow = null;

    public Window AllTheRestWindow
    {
      get
      {
        return allTheRestWindow;
      }
    }

    // Singleton 
    static Controller currentInstance = new Controller();
    /// <summary>
    /// Returns the one instance made by the static initializer, so all callers share the three
    /// window fields.
    /// </summary>
    public static Controller Current { get
      {
        return currentInstance;
      }
    }
    /// <summary>
    /// Returns null when the DTE Windows collection is not a Windows2. Otherwise the window is made
    /// visible before it is returned, and the hosted control object is not used further.
    /// </summary>
    private Window CreateToolWindow(
      string typeName, 
      string assemblyLocation, 
      Guid uiTypeGuid, 
      DTE applicationObject,
      AddIn addinInstance, string caption)
    {

      Windows2 windows2 = applicationObject.Windows as Windows2;
      if (windows2 == null)
      {
        return null;
      }
      object controlObject = null;
      // Guid.ToString() gives the bare hyphenated form, so the braces turn it into
      // "{xxxxxxxx-xxxx-...}".
      Window toolWindow = windows2.CreateToolWindow2(    addinInstance, assemblyLocation, typeName, caption, 
        "{" + uiTypeGuid.ToString() + "}",
        ref controlObject);

      toolWindow.Visible = true;


      return toolWindow;
    }
    /// <summary>
    /// Creates tool window given the DTE and AddIn instance. 
    /// Must not be created two times
    /// </summary>
    /// <param name="application"></param>
    /// <param name="addinInstance"></param>
    public void CreateBrokersWindow(DTE application, AddIn addinInstance)
    {
      // The null check makes repeated calls do nothing, so the window is created and linked at
      // most once per Controller.
      if (brokersWindow == null)
      {
        Assembly asm = Assembly.Load("ToolWindows");
        // A new GUID is generated each time a window is created.
        Guid windowGuid = Guid.NewGuid();
        brokersWindow = CreateToolWindow(
          "ToolWindows.Brokers", asm.Location, windowGuid, application,
          addinInstance, brokersWindowCaption);
        brokersWindow.Height = 400;
        brokersWindow.IsFloating = false;
        // MainWindow of tool box are vertical windows
          brokersWindow.SetTabPicture(ToolsResource.Windows.GetHbitmap());
        application.MainWindow.LinkedWindows.Add(brokersWindow);
        // The linked window is looked up again by caption to set AutoHides, so this caption must
        // match the one passed to CreateToolWindow.
        application.MainWindow.LinkedWindows.Item(brokersWindowCaption).AutoHides = true;
      }
    }


    public void CreateInfrastructureWindow(DTE application, AddIn addinInstance)
    {
      // Same steps as CreateBrokersWindow, differing only in the hosted type, caption, height
      // (800) and tab picture.
      if (infrastructureWindow == null)
      {
        Assembly asm = Assembly.Load("ToolWindows");
        Guid windowGuid = Guid.NewGuid();
        infrastructureWindow = CreateToolWindow(
          "ToolWindows.Infrastructure", asm.Location, windowGuid, application,
            addinInstance, infrastructureWindowCaption);

           
        infrastructureWindow.Height = 800;
        infrastructureWindow.IsFloating = false;
        // MainWindow of tool box are vertical windows
        infrastructureWindow.SetTabPicture(ToolsResource.Relationships.GetHbitmap());
        application.MainWindow.LinkedWindows.Add(infrastructureWindow);
        application.MainWindow.LinkedWindows.Item(infrastructureWindowCaption).AutoHides = true;
      }
    }

    public void CreateAllTheRestWindow(DTE application, AddIn addinInstance)
    {
      // Same steps again, with height 1200 and its own caption and picture.
      if (allTheRestWindow == null)
      {
        Assembly asm = Assembly.Load("ToolWindows");
        Guid windowGuid = Guid.NewGuid();
        allTheRestWindow = CreateToolWindow(
          "ToolWindows.AllTheRest", asm.Location, windowGuid, application,
            addinInstance, allTheRestWindowCaption);


        allTheRestWindow.Height = 1200;
        allTheRestWindow.IsFloating = false;
        // MainWindow of tool box are vertical windows
        allTheRestWindow.SetTabPicture(ToolsResource.SynchronizeList.GetHbitmap());
        application.MainWindow.LinkedWindows.Add(allTheRestWindow);
        // The lookup by caption depends on the three caption constants being distinct.
        application.MainWindow.LinkedWindows.Item(allTheRestWindowCaption).AutoHides = true;
      }
    }
  }
}
