/*
 * Supplies launchpad group names as key/description pairs through the asynchronous Begin/End
 * pattern. BeginGetValuesOfSet starts a background task that reads the names from a native import,
 * and EndGetValuesOfSet waits for that task's result. Failures are logged instead of thrown, so
 * callers get an empty or partial set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;
using Talrotro.Util;
using Unity;

namespace Talrotro.FunctionBuilder.Services.TerminalConnect
{
  public class LpGroupNameService : IStandardSetProviderAsyncService
  {
    [Dependency]
    public IFbLogger Logger { get; set; }

    /// <summary>
    /// Implementation from the base class IAsyncService
    /// </summary>
    public IAsyncResult BeginGetValuesOfSet(IFunctionData functionData, object additionalInfo)
    {
      // The returned Task doubles as the IAsyncResult, and functionData and additionalInfo are
      // ignored.
      return Task.Factory.StartNew(GetLpGroups);
    }

    /// <summary>
    /// Call back method to signal and handle when the task completes
    /// </summary>
    public IEnumerable<KeyDescriptionTuple> EndGetValuesOfSet(IAsyncResult asyncResult)
    {
      // A handle not created by BeginGetValuesOfSet casts to null and falls through to the empty
      // array.
      var task = asyncResult as Task<IEnumerable<KeyDescriptionTuple>>;

      if (task != null)
      {
        try
        {
          // Result blocks until the background task finishes.
          return task.Result;
        }
        catch (Exception ex)
        {
          Logger.GetCurrentClassLogger().ErrorException("LpGroupNameService error", ex);
        }
      }

      return new KeyDescriptionTuple[0];
    }

    private IEnumerable<KeyDescriptionTuple> GetLpGroups()
    {
      var lpGroups = new List<KeyDescriptionTuple>();
      try
      {
        string[] groups;
        BofaddinImports.OFCUI_GetLaunchpadGroupNames(out groups);
        foreach (var group in groups)
        {
          lpGroups.Add(new KeyDescriptionTuple {Key = group, Description = String.Empty});
        }
      }
      catch (Exception ex)
      {
        Logger.GetCurrentClassLogger().ErrorException("LpGroupNameService error", ex);
      }
      // If the import throws partway, names added before the exception are still returned.
      return lpGroups.AsEnumerable();
    }
  }
}
