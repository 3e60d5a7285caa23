/*
 * Stores a graph as a dictionary from vertex data to Vertex wrappers, each owning a list of
 * outgoing Edge objects. In an undirected graph every added edge gets a mirrored twin on the
 * target, joined to it through BackLink, and removals delete both. Removing a vertex from a
 * directed graph instead scans all vertices for edges aimed at it. The optional comparer is shared
 * by the dictionary and every Vertex, so key lookup and edge matching agree.
 */
namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Graph<TVertex, TEdge>
        where TVertex : class
        where TEdge : class
    {
        private readonly Dictionary<TVertex, Vertex<TVertex, TEdge>> vertices;
        private readonly bool isDirected;
        private readonly GetEdgeWeightDelegate edgeWeightDelegate;
        private readonly IEqualityComparer<TVertex> vertexComparer;

        public Graph(bool isDirected, GetEdgeWeightDelegate edgeWeightDelegate)
            : this(isDirected, edgeWeightDelegate, null)
        {
        }

        public Graph(bool isDirected)
            : this(isDirected, null, null)
        {
        }

        /// <summary>
        /// A null comparer gives the dictionary default equality; each Vertex is handed the same
        /// null and then uses Equals.
        /// </summary>
        public Graph(bool isDirected, GetEdgeWeightDelegate edgeWeightDelegate, IEqualityComparer<TVertex> vertexComparer)
        {
            this.vertexComparer = vertexComparer;

            if (vertexComparer != null)
            {
                this.vertices = new Dictionary<TVertex, Vertex<TVertex, TEdge>>(vertexComparer);
            }
            else
            {
                this.vertices = new Dictionary<TVertex, Vertex<TVertex, TEdge>>();
            }

            this.isDirected = isDirected;
            this.edgeWeightDelegate = edgeWeightDelegate;
        }

        public GetEdgeWeightDelegate WeightCalculator
        {
            get { return this.edgeWeightDelegate; }
        }

        public int VerticesCount
        {
            get { return this.vertices.Count; }
        }

        public bool IsDirected
        {
            get { return this.isDirected; }
        }

        public void AddVertex(TVertex data)
        {
            if (data == null) throw new ArgumentNullException("data");
            // Dictionary.Add throws ArgumentException when the same data is added twice, so
            // callers that may repeat a vertex should check Contains first, as AddEdge does.
            this.vertices.Add(data, new Vertex<TVertex, TEdge>(data, this.vertexComparer));
        }

        public Vertex<TVertex, TEdge> GetVertex(TVertex data)
        {
            if (data == null) throw new ArgumentNullException("data");
            return this.vertices[data];
        }

        public void AddEdge(TVertex from, TVertex to, TEdge edgeData)
        {
            if (from == null) throw new ArgumentNullException("from");
            if (to == null) throw new ArgumentNullException("to");
            if (edgeData == null) throw new ArgumentNullException("edgeData");

            // Missing endpoints are created on the fly, so AddEdge("a", "b") on an empty graph
            // leaves two vertices and one edge, or two mirrored Edge objects if undirected.
            if (!this.vertices.ContainsKey(from))
            {
                this.AddVertex(from);
            }

            if (!this.vertices.ContainsKey(to))
            {
                this.AddVertex(to);
            }

            // No duplicate check: calling AddEdge twice for the same pair appends a second,
            // parallel edge.
            var forwardEdge = this.vertices[from].AddAdjacent(this.vertices[to], edgeData, this.edgeWeightDelegate);

            if (!this.isDirected)
            {
                var backEdge = this.vertices[to].AddAdjacent(this.vertices[from], edgeData, this.edgeWeightDelegate);

                // Both mirrored edges share the same edgeData; the BackLink pair lets cycle
                // detection tell a step back along the same undirected edge from a real cycle.
                backEdge.BackLink = forwardEdge;
                forwardEdge.BackLink = backEdge;
            }
        }

        /// <summary>
        /// Skips the existence checks, so both endpoints must already be vertices; both lookups run
        /// before AddAdjacent, so a missing one throws KeyNotFoundException before any edge is
        /// added.
        /// </summary>
        public void AddEdgeUnsafe(TVertex from, TVertex to, TEdge edgeData)
        {
            if (from == null) throw new ArgumentNullException("from");
            if (to == null) throw new ArgumentNullException("to");
            if (edgeData == null) throw new ArgumentNullException("edgeData");

            var forwardEdge = this.vertices[from].AddAdjacent(this.vertices[to], edgeData, this.edgeWeightDelegate);

            if (!this.isDirected)
            {
                var backEdge = this.vertices[to].AddAdjacent(this.vertices[from], edgeData, this.edgeWeightDelegate);

                backEdge.BackLink = forwardEdge;
                forwardEdge.BackLink = backEdge;
            }
        }

        public void RemoveVertex(TVertex vertex)
        {
            if (vertex == null) throw new ArgumentNullException("vertex");

            // remove operated vertex's edges
            foreach (var e in this.vertices[vertex].Edges.ToArray())
            {
                // RemoveEdge edits the list being walked, which is why the loop iterates over a
                // ToArray copy.
                this.RemoveEdge(vertex, e.ToVertex.Data);
            }

            // remove vertex from other vertices
            if (this.isDirected)
            {
                // Only directed graphs need this scan; in an undirected graph the loop above
                // already removed the mirrored edges. The match uses the dictionary's comparer.
                foreach (var v in this.Vertices.Where(v => v.Edges.Any(e => this.vertices.Comparer.Equals(e.ToVertex.Data, vertex))).ToArray())
                {
                    this.RemoveEdge(v.Data, vertex);
                }
            }

            this.vertices.Remove(vertex);
        }

        public void RemoveEdge(TVertex from, TVertex to)
        {
            if (from == null) throw new ArgumentNullException("from");
            if (to == null) throw new ArgumentNullException("to");

            // Throws KeyNotFoundException for an unknown source; if there is no edge to the
            // target, RemoveAdjacent finds nothing and the call changes nothing.
            this.vertices[from].RemoveAdjacent(to);

            if (!this.isDirected)
            {
                this.vertices[to].RemoveAdjacent(from);
            }
        }

        public bool Contains(TVertex vertex)
        {
            if (vertex == null) throw new ArgumentNullException("vertex");
            return this.vertices.ContainsKey(vertex);
        }

        public IEnumerable<Vertex<TVertex, TEdge>> Vertices
        {
            // Returns a fresh list, so callers may add or remove vertices while iterating it.
            get { return new List<Vertex<TVertex, TEdge>>(this.vertices.Values); }
        }

        public IEnumerable<TVertex> VerticesData
        {
            get
            {
                var list = new List<TVertex>();

                foreach (var v in this.Vertices)
                {
                    list.Add(v.Data);
                }

                return list;
            }
        }

        /// <summary>
        /// In an undirected graph each edge's data appears twice, once for each mirrored Edge.
        /// </summary>
        public IEnumerable<TEdge> EdgeData
        {
            get
            {
                var list = new List<TEdge>();

                foreach (var k in this.vertices.Values)
                {
                    foreach (var v in k.Edges)
                    {
                        list.Add(v.Data);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Maps an edge's data to its weight; Edge.Weight calls it on every read.
        /// </summary>
        public delegate long GetEdgeWeightDelegate(TEdge edge);
    }
}
