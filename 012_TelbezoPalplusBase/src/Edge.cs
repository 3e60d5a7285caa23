/*
 * Represents one directed link in an adjacency list: the target vertex, the edge's data and the
 * weight delegate of the owning graph. In an undirected graph each edge has a mirrored twin that
 * BackLink points to.
 */
namespace Telbezo.Palplus.Base
{
    using System;

    public class Edge<TVertex, TEdge>
        where TVertex : class
        where TEdge : class
    {
        private readonly Vertex<TVertex, TEdge> to;
        private readonly TEdge data;
        private readonly Graph<TVertex, TEdge>.GetEdgeWeightDelegate edgeWeightDelegate;

        public Edge(Vertex<TVertex, TEdge> to, TEdge data, Graph<TVertex, TEdge>.GetEdgeWeightDelegate edgeWeightDelegate)
        {
            if (to == null) throw new ArgumentNullException("to");
            if (data == null) throw new ArgumentNullException("data");

            this.to = to;
            this.data = data;
            this.edgeWeightDelegate = edgeWeightDelegate;
        }

        public Edge<TVertex, TEdge> BackLink { get; internal set; }

        public Vertex<TVertex, TEdge> ToVertex
        {
            get { return this.to; }
        }

        public TEdge Data
        {
            get { return this.data; }
        }

        /// <summary>
        /// Not cached: each read passes Data to the delegate, so the weight follows any change to
        /// the edge data.
        /// </summary>
        public long Weight
        {
            get { return this.edgeWeightDelegate(this.data); }
        }
    }
}
