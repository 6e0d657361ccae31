/*
 * Copies a resource's email address string from MPXJ onto the sal resource.
 */
namespace mpxj {
         internal class EMailAddressResourcePropertyReader : ResourcePropertyReader {
              public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.ResourceEMailAddress resourceEMailAddress = null;

                   string resourceEmail = aMPXJResource.getEmailAddress();
                   // Both null and empty strings leave EMailAddress null; whitespace-only text is
                   // not trimmed and is kept as given.
                   if (resourceEmail != string.Empty && resourceEmail != null) {
                        resourceEMailAddress = new sal.ResourceEMailAddress(resourceEmail);
                   }

                   aResource.EMailAddress = resourceEMailAddress;
              }
         }
    }
