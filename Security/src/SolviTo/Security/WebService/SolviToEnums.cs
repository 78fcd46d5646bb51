/*
 * Enumerations for the web service, each starting at 1, so the default 0 is never a named value.
 */
namespace SolviTo.Security.WebService
{
  public enum TokenType
  {
    UserName = 0x1, SecurityTokenString
  }

  public enum FTEntityType
  {
    User = 0x1, Group
  }

  public enum NamesType
  {
    UserNames = 0x1, GroupNames, UserAndGroupNames
  }


  public enum EncryptionAlgorithm
  {
    ClearText = 0x1, PC1_128
  }
}
