/*
 * Opens the Url's Value as a local file path through StreamReader.
 */
using System.IO;
using System.Security.Policy;

namespace quaberia {
   public static class UrlEx {
      public static StreamReader openStream(this Url self) {
         return new StreamReader(self.Value);
      }
   }
}
