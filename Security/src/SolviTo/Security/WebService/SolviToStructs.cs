/*
 * Plain value types for the web service: a string pair, and a name tagged as user or group.
 */
using System;

namespace SolviTo.Security.WebService
{
  public struct FTDictionary
  {
    public string key;
    public string value;
  }

  public struct FTEntity
  {
    public FTEntityType Type;
    public string Name;
  }

}
