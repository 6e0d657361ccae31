using System;

namespace mpxj
{
	/// <summary>
	/// Summary description for TypeResourcePropertyReader.
	/// </summary>
	class TypeResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// Maps MPXJ resource types onto the program's own type values. It is created once and
		/// reused on every call.
		/// </summary>
		private ResourceTypeFactory _Factory;
		/// <summary>
		/// Constructor.
		/// </summary>
		public TypeResourcePropertyReader()
		{
			_Factory = new ResourceTypeFactory();
		}
		/// <summary>
		/// Read.
		/// </summary>
		/// <param name="aMPXJResource">MPXJ resource instance.</param>
		/// <param name="aResource">Synchronizer.NET resource instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file of aMPXJResource(needed for calendar).</param>
		/// <param name="aProject">Parent project of aMPXJResource/aResource.</param>
		/// <param name="aFinderBag">Pool of finders.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, 
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceType _Value = null;

			// Only null is filtered. Every non-null type goes through the factory, so the factory
			// must handle each MPXJ type value.
			net.sf.mpxj.ResourceType _MPXJValue = aMPXJResource.getType();
			if (_MPXJValue != null)
			{

				_Value = new sal.ResourceType(_Factory.Make(_MPXJValue));
			}

			// Assigned even when null, so a missing type clears an earlier one.
			aResource.Type = _Value;
		}
	}
}
