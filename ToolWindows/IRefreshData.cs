using System.Data.SqlClient;

namespace ToolWindows
{
  /// <summary>
  /// Common interface for tool window (view)
  /// </summary>
  public interface IRefreshData
  {
    /// <summary>
    /// Reloads the data shown in the tool window view.
    /// </summary>
    void RefreshData();
  }
}
