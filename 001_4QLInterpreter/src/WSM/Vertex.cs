using System.Collections.Generic;

using FourqlParser.Structures;

namespace FourQLInterpreter.WSM
{
	/// <summary>
	/// Graph node for one module; each edge is stored on both end vertices.
	/// </summary>
	public class Vertex
	{
		/// <summary> Associated module </summary>
		public Module Module { get; private set; }

		/// <summary> Contains the vertices that have a Edge TO the current vertex </summary>
		public ISet<Vertex> EdgesTo { get; set; }

		/// <summary> Contains the vertices that this vertex have a Edge TO </summary>
		public ISet<Vertex> EdgesFrom { get; set; }

		/// <summary> The layer that this vertex represents (used for domain layering). </summary>
		public int Layer { get; set; }

		public Vertex (Module module)
		{
			Module = module;
			// Hash sets collapse repeated edges between the same pair of vertices into one entry.
			EdgesTo = new HashSet<Vertex> ();
			EdgesFrom = new HashSet<Vertex> ();
			Layer = -2;
		}

		public override string ToString ()
		{
			// The constructor stores the module unchecked, so this needs a non-null module.
			return Module.Name;
		}
	}
}
