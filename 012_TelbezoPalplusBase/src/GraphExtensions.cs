/*
 * Graph algorithms built on a three-colour depth-first search and on in-degree counting.
 * ContainsCycle and DepthFirstTraversal share one recursive walk. It colours vertices, reports a
 * cycle on reaching a vertex still on the recursion path, and appends each vertex to a list once
 * its edges are done, which gives post-order. TopologicalSort repeatedly takes a vertex with no
 * remaining incoming edges, emits it and lowers its targets' counts.
 */
namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections.Generic;

    public static class GraphExtensions
    {
        /// <summary>
        /// White is the first member and so the enum's default value; Grey marks a vertex still on
        /// the recursion path, Black one whose edges are all done.
        /// </summary>
        private enum VisitState
        {
            White,
            Grey,
            Black
        }

        public static bool ContainsCycle<TVertex, TEdge>(this Graph<TVertex, TEdge> graph)
            where TVertex : class
            where TEdge : class
        {
            var visited = new Dictionary<Vertex<TVertex, TEdge>, VisitState>();
            var result = new List<Vertex<TVertex, TEdge>>();

            foreach (var v in graph.Vertices)
            {
                if (visited.Get(v) == VisitState.White)
                {
                    // Restarting from every still-white vertex covers parts of the graph not
                    // reachable from earlier starts; the filter accepts every edge.
                    if (DepthFirstTraversalInternal(graph, visited, null, v, result, edge => true))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static IEnumerable<Vertex<TVertex, TEdge>> DepthFirstTraversal<TVertex, TEdge>(
            this Graph<TVertex, TEdge> graph, 
            Vertex<TVertex, TEdge> start,
            Func<Edge<TVertex, TEdge>, bool> edgeFilter)
            where TVertex : class 
            where TEdge : class
        {
            var visited = new Dictionary<Vertex<TVertex, TEdge>, VisitState>();
            var result = new List<Vertex<TVertex, TEdge>>();

            // The result is post-order, so a vertex comes after everything it reaches. If the walk
            // meets a cycle, recursion stops at once and the list holds only the vertices finished
            // so far.
            DepthFirstTraversalInternal(graph, visited, null, start, result, edgeFilter);
            return result;
        }

        private static bool DepthFirstTraversalInternal<TVertex, TEdge>(
            Graph<TVertex, TEdge> graph, 
            Dictionary<Vertex<TVertex, TEdge>, VisitState> visited, 
            Edge<TVertex, TEdge> incomingEdge, 
            Vertex<TVertex, TEdge> current, 
            List<Vertex<TVertex, TEdge>> result,
            Func<Edge<TVertex, TEdge>, bool> edgeFilter)
            where TVertex : class
            where TEdge : class
        {
            visited[current] = VisitState.Grey;

            foreach (var edge in current.Edges)
            {
                if (!edgeFilter(edge))
                {
                    continue;
                }

                var adjacent = edge.ToVertex;
                var state = visited.Get(adjacent);

                if (state == VisitState.Grey)
                {
                    // A grey neighbour means a cycle, except in an undirected graph when the edge
                    // is the mirror of the one just followed: after walking from A to B via e1,
                    // B's edge back to A is e1.BackLink, so it is skipped.
                    if (graph.IsDirected || incomingEdge == null || incomingEdge.BackLink != edge)
                    {
                        return true;
                    }
                }

                // Black neighbours are passed over; only white ones are entered.
                if (state == VisitState.White && DepthFirstTraversalInternal(graph, visited, edge, adjacent, result, edgeFilter))
                {
                    return true;
                }
            }

            visited[current] = VisitState.Black;
            result.Add(current);
            return false;
        }

        public static IEnumerable<Vertex<TVertex, TEdge>> TopologicalSort<TVertex, TEdge>(this Graph<TVertex, TEdge> graph)
            where TVertex : class
            where TEdge : class
        {
            if (!graph.IsDirected)
            {
                throw new ArgumentException("The specified graph must be directed.");
            }

            var sortedList = new List<Vertex<TVertex, TEdge>>();
            var stack      = new Stack<Vertex<TVertex, TEdge>>();
            var counters   = new Dictionary<Vertex<TVertex, TEdge>, int>();
            // Tracks edges rather than vertices so that each edge lowers its target's count once.
            var visited    = new Dictionary<Edge<TVertex, TEdge>, VisitState>();

            // initialize counter dictionary
            foreach (var v in graph.Vertices)
            {
                if (!counters.ContainsKey(v))
                {
                    counters[v] = 0;
                }
            }

            foreach (var v in graph.Vertices)
            {
                foreach (var e in v.Edges)
                {
                    // Counts incoming edges per vertex; parallel edges count separately.
                    counters[e.ToVertex]++;
                }
            }

            foreach (var kvp in counters)
            {
                if (kvp.Value == 0)
                {
                    stack.Push(kvp.Key);
                }
            }

            while (stack.Count > 0)
            {
                var v = stack.Pop();
                sortedList.Add(v);

                foreach (var e in v.Edges)
                {
                    if (visited.Get(e) != VisitState.Black)
                    {
                        var ev = e.ToVertex;
                        visited[e] = VisitState.Black;
                        counters[ev]--;

                        // For A to B to C the counts start at A 0, B 1, C 1; popping A drops B to
                        // 0 and popping B drops C to 0, giving A, B, C. Vertices on a cycle never
                        // reach 0 and are left out of the result without an error.
                        if (counters[ev] <= 0)
                        {
                            // edge.ToVertex has no more incoming edges so it can be sorted
                            stack.Push(ev);
                        }
                    }
                }
            }

            return sortedList;
        }
    }
}
