/*
 * Wraps one vertex's data and its outgoing edges, kept in insertion order with parallel edges
 * allowed. Graph adds and removes edges through the internal AddAdjacent and RemoveAdjacent.
 * Lookups by neighbour data match with the comparer handed in by Graph, or with Equals when that
 * comparer is null.
 */
namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections.Generic;

    public class Vertex<TVertex, TEdge>
        where TVertex : class
        where TEdge : class
    {
        private readonly TVertex data;
        /// <summary>
        /// Exposed directly by Edges, so the list must not be changed while a caller enumerates it;
        /// Graph.RemoveVertex copies it with ToArray first.
        /// </summary>
        private readonly List<Edge<TVertex, TEdge>> adjacents = new List<Edge<TVertex, TEdge>>();
        private readonly IEqualityComparer<TVertex> vertexComparer;

        public Vertex(TVertex data, IEqualityComparer<TVertex> vertexComparer)
        {
            if (data == null) throw new ArgumentNullException("data");
            this.data = data;
            this.vertexComparer = vertexComparer;
        }

        public override string ToString()
        {
            return string.Format("[Vertex: {0}]", this.data != null ? this.data.ToString() : "null");
        }

        public TVertex Data
        {
            get { return this.data; }
        }

        public TEdge GetEdgeData(TVertex adjacent)
        {
            if (adjacent == null) throw new ArgumentNullException("adjacent");

            foreach (var edge in this.adjacents)
            {
                if (this.VertexEquals(edge.ToVertex.Data, adjacent))
                {
                    return edge.Data;
                }
            }

            // When no edge matches, default(TEdge) is null because TEdge is a class; with parallel
            // edges, the first one's data is returned.
            return default(TEdge);
        }

        public Edge<TVertex, TEdge> GetEdge(int index)
        {
            if (index < 0 || index >= this.adjacents.Count) throw new ArgumentOutOfRangeException("index");
            // Indices follow insertion order; removing an edge shifts the later ones down.
            return this.adjacents[index];
        }

        public IEnumerable<Vertex<TVertex, TEdge>> Adjacents
        {
            get
            {
                // A copy with one entry per edge, so a neighbour reached by two parallel edges
                // appears twice.
                var list = new List<Vertex<TVertex, TEdge>>();

                foreach (var kvp in this.adjacents)
                {
                    list.Add(kvp.ToVertex);
                }

                return list;
            }
        }

        private bool VertexEquals(TVertex v1, TVertex v2)
        {
            return this.vertexComparer == null ? v1.Equals(v2) : this.vertexComparer.Equals(v1, v2);
        }

        public IEnumerable<Edge<TVertex, TEdge>> Edges
        {
            get { return this.adjacents; }
        }

        public int EdgeCount
        {
            get { return this.adjacents.Count; }
        }

        internal Edge<TVertex, TEdge> AddAdjacent(Vertex<TVertex, TEdge> to, TEdge edgeData, Graph<TVertex, TEdge>.GetEdgeWeightDelegate edgeWeight)
        {
            if (to == null) throw new ArgumentNullException("to");
            if (edgeData == null) throw new ArgumentNullException("edgeData");

            var newEdge = new Edge<TVertex, TEdge>(to, edgeData, edgeWeight);
            // Appends without checking for an existing edge to the same vertex.
            this.adjacents.Add(newEdge);
            return newEdge;
        }

        internal Edge<TVertex, TEdge> RemoveAdjacent(TVertex to)
        {
            if (to == null) throw new ArgumentNullException("to");

            for (int i = 0; i < this.adjacents.Count; i++)
            {
                var edge = this.adjacents[i];
                // Uses the comparer, as GetEdgeData does, so equal-but-distinct data matches here.
                if (this.VertexEquals(edge.ToVertex.Data, to))
                {
                    this.adjacents.RemoveAt(i);
                    // Removes only the first matching edge and returns it; returns null when none
                    // matches.
                    return edge;
                }
            }

            return null;
        }
    }
}
