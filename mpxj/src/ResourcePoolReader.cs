/*
 * Loads the shared resource pool that a project file points to. Each pool is cached by its
 * resolved location, so a pool file is read once no matter how many projects refer to it. Read
 * returns null when the file names no resource subproject. When the path resolves, ResourceReader
 * reads the pool's resources from that file. When it does not resolve, a pool marked as not
 * existing is recorded instead.
 */
using sal ;

namespace mpxj {

    class ResourcePoolReader {

        public ResourcePool Read(
            net.sf.mpxj.ProjectFile aProjectFile,
            Project aProject,
            FinderBag aFinderBag,
            LocationResourcePoolDictionary aResourcePoolDictionary ) {

            ResourcePool lResourcePool = null ;

            net.sf.mpxj.SubProject lMPXJSubProject = aProjectFile.getResourceSubProject() ;

            if( lMPXJSubProject != null ) {
                string lFullPath = lMPXJSubProject.getFullPath() ;

                string lLocation = lFullPath ;

                PathFinderModel lPathFinderModel = new PathFinderModel() ;

                // The stored path is resolved against the project's own file name. Location keeps
                // the resolved path, while Path keeps the path as stored.
                PathFinder lPathFinder = lPathFinderModel.Find( aProject.Header.FileName.FullFileName, lLocation ) ;

                if( lPathFinder != null ) {
                    lLocation = lPathFinder.Path ;

                    lResourcePool = aResourcePoolDictionary.Find( lLocation ) ;

                    // On a cache miss, the pool file is read with MPPReader and the result is
                    // registered under its resolved location before use.
                    if( lResourcePool == null ) {
                        lResourcePool = new ResourcePool() ;

                        net.sf.mpxj.mpp.MPPReader lReader = new net.sf.mpxj.mpp.MPPReader() ;
                        net.sf.mpxj.ProjectFile lResourceMPXJProjectFile = lReader.read( lLocation ) ;

                        ResourceReader lResourceReader = new ResourceReader() ;

                        lResourcePool.Resources = lResourceReader.Read( lResourceMPXJProjectFile, aProject, aFinderBag, true ) ;

                        lResourcePool.Exists = new ResourcePoolPathExists( true ) ;
                        lResourcePool.Path = new ResourcePoolPath( lFullPath ) ;
                        lResourcePool.Location = new ResourcePoolLocation( lLocation ) ;

                        aResourcePoolDictionary.Add( lLocation, lResourcePool ) ;

                    }

                    // A project with a null or empty resource list takes the pool's Resources
                    // collection as its own, whether the pool was just read or came from the
                    // cache.
                    if( ( aProject.Resources == null ) || ( aProject.Resources.Count == 0 ) ) {
                        aProject.Resources = lResourcePool.Resources ;

                    }

                } else {
                    lResourcePool = new ResourcePool() ;

                    lResourcePool.Exists = new ResourcePoolPathExists( false ) ;
                    lResourcePool.Path = new ResourcePoolPath( lFullPath ) ;
                    lResourcePool.Location = new ResourcePoolLocation( lLocation ) ;

                    aResourcePoolDictionary.Add( lLocation, lResourcePool ) ;

                }

            }

            return lResourcePool ;

        }

    }

}
