using System;
using System.Configuration;
namespace SelleZo.Data {
  /// <summary>
  /// Holds the database connection string, decrypted from configuration once and reused.
  /// </summary>
  public static class DataAccessGeneral {
    static string connectionStringPure = String.Empty;
    public static string ConnectionStringPure {
      get {
        // Empty means not yet decrypted. A missing "SelleZoDalnoroEntities" entry makes the indexer
        // return null, so this line throws. The cache is not locked, so concurrent first calls may
        // each decrypt, and each stores its own result.
        if (String.IsNullOrEmpty(connectionStringPure)) connectionStringPure = LicenceProvider.Decrypt(ConfigurationManager.ConnectionStrings["SelleZoDalnoroEntities"].ConnectionString, "CONNECTION_STRING_KEY_PLACEHOLDER");
        return connectionStringPure;
     }
  }
}
}
