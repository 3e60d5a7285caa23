/*
 * Splits a rectangular area into cells and links touching cells in a graph, then plans routes
 * across that graph. The cells come either from a uniform grid or from a quadtree that is refined
 * around obstacles. A caller builds the map with BuildRegularMap or BuildQuadTreeMap, then calls
 * Dijkstra with a source and a target point. Dijkstra records on each reached cell its distance,
 * its entry point and every equally cheap predecessor. GetBestShortestPath walks those predecessor
 * lists back from the target and keeps the path with the fewest turns, and GetWayPoints turns that
 * cell path into corner points. Obstacle changes only mark the map dirty until the next Dijkstra
 * call refreshes the cells' Accessible flags, and all coordinates are rounded to six decimals so
 * that boundaries computed in different places compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Types;

namespace Telbezo.Palplus.Base.MotionPlanning
{
    public class CellMap : SquareArea
    {
        /// <summary>
        /// Each CellMap instance keeps its own obstacles.
        /// </summary>
        private readonly List<Obstacle> obstacles = new List<Obstacle>();

        /// <summary>
        /// Priority queue for Dijkstra: a SortedList keyed by distance whose values are buckets of
        /// items that share that distance, so several vertices can hold one key. Lookup is by exact
        /// key, so an item must be removed under exactly the double it was added with.
        /// </summary>
        private class DoubleGroupedList<T> : SortedList<double, ICollection<T>> where T : class
        {
            /// <summary>
            /// Removes and returns one item from the lowest-key bucket, and drops the bucket once
            /// it empties so the next call sees the next key. On an empty list, First() throws, so
            /// callers must check first that items remain.
            /// </summary>
            public T PopVeryFirstValue()
            {
                var firstValue = this.First();
                var item = firstValue.Value.First();
                firstValue.Value.Remove(item);
                if (!firstValue.Value.Any())
                {
                    this.Remove(firstValue.Key);
                }

                return item;
            }

            /// <summary>
            /// Creates the bucket on first use of a key, then appends to it; adding the same item
            /// twice under one key stores it twice.
            /// </summary>
            public void AddValue(double key, T value)
            {
                if (!this.ContainsKey(key))
                {
                    this[key] = new List<T>();
                }

                this[key].Add(value);
            }

            /// <summary>
            /// Ignores keys that are not present, and deletes a bucket once its last item leaves,
            /// so First() in PopVeryFirstValue always lands on a non-empty bucket.
            /// </summary>
            public void RemoveValue(double key, T value)
            {
                if (!this.ContainsKey(key))
                {
                    return;
                }

                this[key].Remove(value);
                if (!this[key].Any())
                {
                    this.Remove(key);
                }
            }
        }

        /// <summary>
        /// Coordinates are rounded to this many decimals on entry; precision is the matching
        /// tolerance for equality checks between rounded values.
        /// </summary>
        private const int precisionDigits = 6;
        private const double precision = 1e-6;

        /// <summary>
        /// None until one of the Build methods runs; Dijkstra and the path search branch on it.
        /// </summary>
        public CellMapType Type { get; private set; }

        public Graph<Cell, object> Graph
        {
            get { return graph; }
        }

        /// <summary>
        /// Replaced by a fresh graph in each Build method; vertices hold the cells, and edge data
        /// carries the step weight that regular maps use.
        /// </summary>
        private Graph<Cell, object> graph = new Graph<Cell, object>(false);
        /// <summary>
        /// Set by AddObstacle and ClearObstacles and cleared after a build or an accessibility
        /// refresh; Dijkstra checks it to refresh outdated Accessible flags.
        /// </summary>
        private bool obstaclesDirty;

        /// <summary>
        /// Bounds are rounded before they reach the base class, so every cell derived from them
        /// uses the same six-decimal grid.
        /// </summary>
        public CellMap(double minX, double maxX, double minY, double maxY) :
            base(Round(minX), Round(maxX), Round(minY), Round(maxY))
        {
            Type = CellMapType.None;
        }

        private static double Round(double value)
        {
            return Math.Round(value, precisionDigits);
        }

        /// <summary>
        /// Recursively splits a cell that is partly covered by an obstacle into four quarters. Each
        /// quarter is wired to the parent's neighbours it still touches and to its siblings, and
        /// then the quarters replace the parent in the graph. Recursion stops when the cell is free
        /// of obstacles, fully covered by the first overlapping obstacle, or no larger than
        /// minCellSize in both directions; such leaves stay in the graph with Accessible set to
        /// match. cellIndex is shared across the whole recursion, so each created cell gets a
        /// distinct number.
        /// </summary>
        private void QuadTreeDecompose(Cell cell, ref int cellIndex, double minCellSize)
        {
            var overlappingObstacle = FirstOverlappingObstacle(cell);
            cell.Accessible = overlappingObstacle == null;
            // Only the first overlapping obstacle is tested for full coverage, so a cell covered
            // jointly by several obstacles keeps splitting until it reaches the size limit.
            if (cell.Accessible || OverlapCompletely(overlappingObstacle, cell))
            {
                return;
            }

            // Both sides must be at or below the limit to stop; with minCellSize 1, for example, a
            // 2 by 1 cell is still split.
            if (cell.Width <= minCellSize && cell.Height <= minCellSize)
            {
                return;
            }

            // centerY holds the midpoint of the x range and centerX the midpoint of the y range,
            // and the four constructors below use them that way.
            var centerY = Math.Round((cell.MinX + cell.MaxX) / 2, precisionDigits);
            var centerX = Math.Round((cell.MinY + cell.MaxY) / 2, precisionDigits);

            // Quarters, taking lower to mean smaller y: cell1 is lower-left, cell2 lower-right,
            // cell3 upper-left and cell4 upper-right.
            var cell1 = new Cell(cell.MinX, centerY, cell.MinY, centerX);
            var cell2 = new Cell(centerY, cell.MaxX, cell.MinY, centerX);
            var cell3 = new Cell(cell.MinX, centerY, centerX, cell.MaxY);
            var cell4 = new Cell(centerY, cell.MaxX, centerX, cell.MaxY);

            cell1.Index = cellIndex++;
            cell2.Index = cellIndex++;
            cell3.Index = cellIndex++;
            cell4.Index = cellIndex++;

            graph.AddVertex(cell1);
            graph.AddVertex(cell2);
            graph.AddVertex(cell3);
            graph.AddVertex(cell4);

            // The parent's edges are read before the parent is removed. Each of the four passes
            // picks the neighbours on one side of the parent and links them to the two quarters on
            // that side that still share part of the border.
            var parentVertex = graph.GetVertex(cell);
            // Neighbours below the parent, ending at or under its MinY, can only touch cell1 and
            // cell2; CommonXBoundary filters out those whose x range no longer overlaps the
            // quarter.
            foreach (var edge in parentVertex.Edges.Where(e => e.ToVertex.Data.MaxY <= cell.MinY))
            {
                if (CommonXBoundary(cell1, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell1, edge.ToVertex.Data, 1);
                }

                if (CommonXBoundary(cell2, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell2, edge.ToVertex.Data, 1);
                }
            }

            foreach (var edge in parentVertex.Edges.Where(e => e.ToVertex.Data.MinY >= cell.MaxY))
            {
                if (CommonXBoundary(cell3, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell3, edge.ToVertex.Data, 1);
                }

                if (CommonXBoundary(cell4, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell4, edge.ToVertex.Data, 1);
                }
            }

            // Left and right neighbours use CommonYBoundary, because they touch along a vertical
            // edge and must overlap the quarter in y.
            foreach (var edge in parentVertex.Edges.Where(e => e.ToVertex.Data.MaxX <= cell.MinX))
            {
                if (CommonYBoundary(cell1, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell1, edge.ToVertex.Data, 1);
                }

                if (CommonYBoundary(cell3, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell3, edge.ToVertex.Data, 1);
                }
            }

            foreach (var edge in parentVertex.Edges.Where(e => e.ToVertex.Data.MinX >= cell.MaxX))
            {
                if (CommonYBoundary(cell2, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell2, edge.ToVertex.Data, 1);
                }

                if (CommonYBoundary(cell4, edge.ToVertex.Data))
                {
                    graph.AddEdgeUnsafe(cell4, edge.ToVertex.Data, 1);
                }
            }

            // Adjacent quarters share a full half edge; the diagonal pairs 1-4 and 2-3 touch only
            // at the center point and get no edge.
            graph.AddEdgeUnsafe(cell1, cell2, 1);
            graph.AddEdgeUnsafe(cell1, cell3, 1);
            graph.AddEdgeUnsafe(cell2, cell4, 1);
            graph.AddEdgeUnsafe(cell3, cell4, 1);

            // The parent is removed only after all of its edges have been copied to the quarters.
            graph.RemoveVertex(cell);

            // Children are decomposed only after all four exist and are linked, so a child's split
            // treats its siblings as ordinary neighbours.
            QuadTreeDecompose(cell1, ref cellIndex, minCellSize);
            QuadTreeDecompose(cell2, ref cellIndex, minCellSize);
            QuadTreeDecompose(cell3, ref cellIndex, minCellSize);
            QuadTreeDecompose(cell4, ref cellIndex, minCellSize);
        }

        /// <summary>
        /// Depth-first search backwards from cell along the Previous lists Dijkstra filled in; it
        /// collects every route that reaches searchCell, grouped by turn count. parentCell is the
        /// cell visited just before cell, closer to the target, so a turn is judged on the triple
        /// previousCell, cell, parentCell. The current bounds form the window a straight run can
        /// pass through. On quadtree maps an empty window means the run needs a sideways jog.
        /// Branches with more turns than the best found so far are abandoned.
        /// </summary>
        private void SearchShortestPathsTree(Cell parentCell, Cell cell, Cell searchCell, List<Cell> currentPath,
                                             int currentTurnsCount,
                                             Dictionary<int, List<List<Cell>>> pathsPerTurnCount, bool segmented,
                                             double currentMinX, double currentMaxX, double currentMinY,
                                             double currentMaxY)
        {
            foreach (var previousCell in cell.Previous)
            {
                // Judging a turn needs a parentCell, so the first step from the target never
                // counts as one.
                var newTurn = parentCell != null && IsTurn(previousCell, cell, parentCell);

                var minX = currentMinX;
                var maxX = currentMaxX;
                var minY = currentMinY;
                var maxY = currentMaxY;

                var chicane = false;

                // Window tracking applies only to quadtree maps; on regular maps, cells in a
                // straight line are aligned, so only turns count.
                if (Type == CellMapType.QuadTree)
                {
                    if (!newTurn)
                    {
                        // Moving vertically narrows the x window to the part shared with the next
                        // cell. For example, window [0,4] and a next cell with x range [4,8] give
                        // minX 4 and maxX 4, an empty window, so chicane is set.
                        if (CommonXBoundary(cell, previousCell))
                        {
                            minX = Math.Max(currentMinX, previousCell.MinX);
                            maxX = Math.Min(currentMaxX, previousCell.MaxX);

                            chicane = minX >= maxX;
                        }
                        else if (CommonYBoundary(cell, previousCell))
                        {
                            minY = Math.Max(currentMinY, previousCell.MinY);
                            maxY = Math.Min(currentMaxY, previousCell.MaxY);

                            chicane = minY >= maxY;
                        }
                    }
                    else
                    {
                        // After a turn, the new straight run starts with the whole next cell as
                        // its window.
                        minX = previousCell.MinX;
                        maxX = previousCell.MaxX;
                        minY = previousCell.MinY;
                        maxY = previousCell.MaxY;
                    }
                }

                // A jog counts as two turns, since the route leaves its line and then returns to
                // the same direction.
                var turnsCount = currentTurnsCount + (newTurn ? 1 : 0) + (chicane ? 2 : 0);

                // Each branch copies the path, so sibling branches don't see each other's cells.
                var newPath = new List<Cell>(currentPath);
                // In segmented mode, a cell in the middle of a straight run is dropped, so only
                // the ends of each run and the turn cells stay; for example, [T, A] extended
                // straight to B becomes [T, B].
                if (parentCell != null && !newTurn && segmented)
                {
                    newPath.Remove(cell);
                }

                newPath.Add(previousCell);

                // Pruning: the search goes on only while no path has been recorded or this branch
                // has no more turns than the best recorded one. Ties are kept, so every path with
                // the minimum count is gathered.
                if (pathsPerTurnCount.Count <= 0 || pathsPerTurnCount.Keys.Min() >= turnsCount)
                {
                    if (previousCell == searchCell)
                    {
                        if (!pathsPerTurnCount.ContainsKey(turnsCount))
                        {
                            pathsPerTurnCount[turnsCount] = new List<List<Cell>>();
                        }

                        // Paths are stored target-first; GetBestShortestPath reverses the one it
                        // picks.
                        pathsPerTurnCount[turnsCount].Add(newPath);
                    }
                    else
                    {
                        SearchShortestPathsTree(cell, previousCell, searchCell, newPath, turnsCount, pathsPerTurnCount,
                                                segmented, minX, maxX, minY, maxY);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the x coordinate that a vertical run keeps through all its cells, within the
        /// allowed window [minEnterX, maxEnterX]. The source x is kept when the run starts at the
        /// first cell and fits the window. Failing that, the target x is used when the run ends at
        /// the last cell and fits. Otherwise the window midpoint is used; for example, window [2,4]
        /// with a source x of 5 gives 3.
        /// </summary>
        private double GetSegmentEnterX(Cell[] cells, int cellIndex, int segmentStartIndex, double minEnterX,
                                        double maxEnterX)
        {
            double enterX;

            if (segmentStartIndex == 0 && minEnterX <= cells[0].EnterX && cells[0].EnterX <= maxEnterX)
            {
                enterX = cells[0].EnterX;
            }
            else if (cellIndex == cells.Length - 1 && minEnterX <= cells[cellIndex].EnterX &&
                     cells[cellIndex].EnterX <= maxEnterX)
            {
                enterX = cells[cellIndex].EnterX;
            }
            else
            {
                enterX = (minEnterX + maxEnterX) / 2;
            }

            return enterX;
        }

        /// <summary>
        /// Makes the same choice as GetSegmentEnterX, for the y coordinate of a horizontal run.
        /// </summary>
        private double GetSegmentEnterY(Cell[] cells, int cellIndex, int segmentStartIndex, double minEnterY,
                                        double maxEnterY)
        {
            double enterY;

            if (segmentStartIndex == 0 && minEnterY <= cells[0].EnterY && cells[0].EnterY <= maxEnterY)
            {
                enterY = cells[0].EnterY;
            }
            else if (cellIndex == cells.Length - 1 && minEnterY <= cells[cellIndex].EnterY &&
                     cells[cellIndex].EnterY <= maxEnterY)
            {
                enterY = cells[cellIndex].EnterY;
            }
            else
            {
                enterY = (minEnterY + maxEnterY) / 2;
            }

            return enterY;
        }

        /// <summary>
        /// The comparison is inclusive, so an obstacle whose edges coincide with the cell's still
        /// counts as covering it.
        /// </summary>
        private bool OverlapCompletely(Obstacle obstacle, Cell cell)
        {
            return obstacle.MinX <= cell.MinX && obstacle.MinY <= cell.MinY && obstacle.MaxX >= cell.MaxX &&
                   obstacle.MaxY >= cell.MaxY;
        }

        /// <summary>
        /// Strict comparisons make the intervals open, so an obstacle that only touches a cell edge
        /// does not overlap it; for example, cell x [0,2] and obstacle x [2,3] give 2 &gt; 2, which
        /// is false.
        /// </summary>
        private bool Overlap(Obstacle obstacle, Cell cell)
        {
            return cell.MinX < obstacle.MaxX && cell.MaxX > obstacle.MinX && cell.MinY < obstacle.MaxY &&
                   cell.MaxY > obstacle.MinY;
        }

        private bool OverlapsWithObstacle(Cell cell)
        {
            return obstacles.Any(o => Overlap(o, cell));
        }

        private Obstacle FirstOverlappingObstacle(Cell cell)
        {
            return obstacles.FirstOrDefault(o => Overlap(o, cell));
        }

        /// <summary>
        /// True when the two x ranges overlap over a positive length, meaning the cells can be
        /// stacked vertically across a horizontal edge. Ranges that meet at a single value, such as
        /// [0,1] and [1,2], don't count. The second clause also matches ranges that are equal
        /// within precision, which covers zero-width ranges the strict test misses.
        /// </summary>
        private static bool CommonXBoundary(Cell cell1, Cell cell2)
        {
            return cell1.MinX < cell2.MaxX && cell1.MaxX > cell2.MinX ||
                   Math.Abs(cell1.MinX - cell2.MinX) < precision && Math.Abs(cell1.MaxX - cell2.MaxX) < precision;
        }

        /// <summary>
        /// Y-axis counterpart of CommonXBoundary: true when the cells can sit side by side across a
        /// vertical edge.
        /// </summary>
        private static bool CommonYBoundary(Cell cell1, Cell cell2)
        {
            return cell1.MinY < cell2.MaxY && cell1.MaxY > cell2.MinY ||
                   Math.Abs(cell1.MinY - cell2.MinY) < precision && Math.Abs(cell1.MaxY - cell2.MaxY) < precision;
        }

        /// <summary>
        /// Three consecutive cells form a straight run only when both steps overlap in x (vertical
        /// travel) or both overlap in y (horizontal travel); any other mix is a turn.
        /// </summary>
        private static bool IsTurn(Cell cell1, Cell cell2, Cell cell3)
        {
            return !(CommonXBoundary(cell1, cell2) && CommonXBoundary(cell2, cell3) ||
                     CommonYBoundary(cell1, cell2) && CommonYBoundary(cell2, cell3));
        }

        private static bool IsChicane(Cell cell1, Cell cell2, Cell cell3)
        {
            return CommonXBoundary(cell1, cell2) && CommonXBoundary(cell2, cell3) &&
                   (cell3.MinX >= cell1.MaxX || cell1.MinX >= cell3.MaxX) ||
                   CommonYBoundary(cell1, cell2) && CommonYBoundary(cell2, cell3) &&
                   (cell3.MinY >= cell1.MaxY || cell1.MinY >= cell3.MaxY);
        }

        /// <summary>
        /// Re-evaluates every existing cell against the current obstacle list. Cell shapes stay as
        /// built, so a quadtree is not re-split around obstacles added after BuildQuadTreeMap; a
        /// partly covered cell just becomes inaccessible.
        /// </summary>
        private void UpdateAccessibilityFlag()
        {
            foreach (var vertex in graph.Vertices)
            {
                var cell = vertex.Data;
                cell.Accessible = !OverlapsWithObstacle(cell);
            }

            obstaclesDirty = false;
        }

        /// <summary>
        /// Linear scan with inclusive bounds: a point on a shared edge or corner resolves to
        /// whichever containing vertex is enumerated first, and null is returned outside the map.
        /// </summary>
        private Vertex<Cell, object> FindVertex(double x, double y)
        {
            x = Round(x);
            y = Round(y);

            return graph.Vertices.FirstOrDefault(v =>
            {
                var c = v.Data;
                return c.MinX <= x && x <= c.MaxX && c.MinY <= y && y <= c.MaxY;
            });
        }

        /// <summary>
        /// Tiles the area with cellSize squares and links each one to its four side neighbours with
        /// weight 1. The last row and column are clipped to the area; for example, Width 10 with
        /// cellSize 3 gives 4 columns, the last one 1 wide. Any earlier graph is discarded.
        /// </summary>
        public void BuildRegularMap(double cellSize)
        {
            cellSize = Round(cellSize);

            Type = CellMapType.Regular;
            graph = new Graph<Cell, object>(false);

            // Ceiling keeps a partial strip at the far edge. A cellSize of zero gives an infinite
            // or NaN quotient, which Convert.ToInt32 rejects with an OverflowException.
            var cellMapWidth = Convert.ToInt32(Math.Ceiling(Width/cellSize));
            var cellMapHeight = Convert.ToInt32(Math.Ceiling(Height/cellSize));
            var cellMap = new Cell[cellMapWidth, cellMapHeight];

            // posX and posY advance to the previous cell's max, so neighbouring cells share exact
            // boundary values.
            var posX = MinX;
            for (var mapX = 0; mapX < cellMapWidth; mapX++)
            {
                var maxPosX = Math.Min(posX + cellSize, MaxX);

                var posY = MinY;
                for (var mapY = 0; mapY < cellMapHeight; mapY++)
                {
                    var maxPosY = Math.Min(posY + cellSize, MaxY);

                    var cell = new Cell(posX, maxPosX, posY, maxPosY);
                    cellMap[mapX, mapY] = cell;
                    cell.Accessible = !OverlapsWithObstacle(cell);
                    graph.AddVertex(cell);
                    posY = maxPosY;
                }

                posX = maxPosX;
            }

            // Each cell adds edges only to its right and upper neighbours, so each adjacent pair
            // is linked once.
            for (var mapX = 0; mapX < cellMapWidth; mapX++)
            {
                for (var mapY = 0; mapY < cellMapHeight; mapY++)
                {
                    if (mapX < cellMapWidth - 1)
                    {
                        graph.AddEdgeUnsafe(cellMap[mapX, mapY], cellMap[mapX + 1, mapY], 1);
                    }

                    if (mapY < cellMapHeight - 1)
                    {
                        graph.AddEdgeUnsafe(cellMap[mapX, mapY], cellMap[mapX, mapY + 1], 1);
                    }
                }
            }

            obstaclesDirty = false;
        }

        /// <summary>
        /// Starts with one cell covering the whole area and lets QuadTreeDecompose split it. The
        /// children are numbered from 1 onward; the root's Index is not assigned here, and the root
        /// is removed if it is split.
        /// </summary>
        public void BuildQuadTreeMap(double minCellSize)
        {
            minCellSize = Round(minCellSize);

            Type = CellMapType.QuadTree;
            graph = new Graph<Cell, object>(false);

            var rootCell = new Cell(MinX, MaxX, MinY, MaxY);
            graph.AddVertex(rootCell);
            var cellIndex = 1;
            QuadTreeDecompose(rootCell, ref cellIndex, minCellSize);

            obstaclesDirty = false;
        }

        /// <summary>
        /// Runs Dijkstra from the cell containing the source point to the cell containing the
        /// target, and returns whether the target is reachable. It also leaves Distance, EnterX,
        /// EnterY and Previous on the cells, which GetBestShortestPath reads, so this must run
        /// first. Previous keeps every predecessor that reaches a cell at equal cost, not only one.
        /// </summary>
        public bool Dijkstra(double sourceX, double sourceY, double targetX, double targetY)
        {
            sourceX = Round(sourceX);
            sourceY = Round(sourceY);
            targetX = Round(targetX);
            targetY = Round(targetY);

            var sourceVertex = FindVertex(sourceX, sourceY);
            var targetVertex = FindVertex(targetX, targetY);
            // If either point lies outside every cell, there is no route.
            if (sourceVertex == null || targetVertex == null)
            {
                return false;
            }

            // Reported reachable at once, and cell state from any earlier run is left untouched;
            // GetBestShortestPath handles this case on its own.
            if (sourceVertex == targetVertex)
            {
                return true;
            }

            // Obstacles added or cleared since the last build are applied to the Accessible flags
            // before the target check below reads them.
            if (obstaclesDirty)
            {
                UpdateAccessibilityFlag();
            }

            // Only the target is checked here; inaccessible neighbours are skipped during
            // expansion.
            if (!targetVertex.Data.Accessible)
            {
                return false;
            }

            // int.MaxValue marks a cell not yet reached; Previous and Visited are reset so that
            // nothing carries over from an earlier run.
            var verticesLeft = new Telbezo.Palplus.Base.Types.HashSet<Vertex<Cell, object>>(graph.Vertices);
            foreach (var v in verticesLeft)
            {
                v.Data.Distance = int.MaxValue;
                v.Data.Previous = new List<Cell>();
                v.Data.Visited = false;
            }

            sourceVertex.Data.Distance = 0;
            // The source's entry point is the start point itself. The target's is preset to the
            // target point, but a relaxation that reaches the target overwrites it.
            sourceVertex.Data.EnterX = sourceX;
            sourceVertex.Data.EnterY = sourceY;
            targetVertex.Data.EnterX = targetX;
            targetVertex.Data.EnterY = targetY;

            var verticesSortedByCost = new DoubleGroupedList<Vertex<Cell, object>>();

            // The queue starts with the source at key 0 and every other vertex in one bucket at
            // int.MaxValue, which is the key RemoveValue uses when such a vertex is first relaxed.
            verticesSortedByCost.AddValue(sourceVertex.Data.Distance, sourceVertex);
            verticesSortedByCost[int.MaxValue] = verticesLeft.ToList();
            verticesSortedByCost[int.MaxValue].Remove(sourceVertex);

            while (verticesLeft.Any())
            {
                // The smallest known distance comes first; if even that is still int.MaxValue,
                // every remaining vertex is unreachable from the source.
                var current = verticesSortedByCost.PopVeryFirstValue();
                if (current.Data.Distance >= int.MaxValue)
                {
                    return false;
                }

                current.Data.Visited = true;
                // Stops as soon as the target is popped: its distance is final then, but vertices
                // not yet popped keep tentative values.
                if (current == targetVertex)
                {
                    return true;
                }

                verticesLeft.Remove(current);

                foreach (var edge in current.Edges)
                {
                    var neighbour = edge.ToVertex;
                    if (neighbour.Data.Visited || !neighbour.Data.Accessible)
                    {
                        continue;
                    }

                    double alternateEnterX = 0, alternateEnterY = 0;
                    double alternateDistance = 0;

                    // Regular maps add the edge weight. Quadtree maps add the Manhattan distance
                    // from the current cell's entry point to the point where the route enters the
                    // neighbour.
                    switch (Type)
                    {
                        case CellMapType.Regular:
                            alternateDistance = current.Data.Distance + Convert.ToDouble(edge.Data);
                            break;
                        case CellMapType.QuadTree:
                            // Vertical step: keep the current x if it lies within the neighbour's
                            // x range; otherwise take the neighbour's MinX when it starts further
                            // right than the current cell, else its MaxX. Then y becomes the
                            // shared horizontal border. For example, current [0,4]x[0,4] entered
                            // at (1,2) with a neighbour above at [2,4]x[4,6] gives x 2 and y 4,
                            // adding 2 + 1 = 3.
                            if (CommonXBoundary(neighbour.Data, current.Data))
                            {
                                if (neighbour.Data.MinX <= current.Data.EnterX && current.Data.EnterX <= neighbour.Data.MaxX)
                                {
                                    alternateEnterX = current.Data.EnterX;
                                }
                                else
                                {
                                    alternateEnterX = neighbour.Data.MinX > current.Data.MinX
                                                    ? neighbour.Data.MinX
                                                    : neighbour.Data.MaxX;
                                }

                                alternateEnterY = neighbour.Data.MinY > current.Data.MinY
                                                ? neighbour.Data.MinY
                                                : neighbour.Data.MaxY;

                                alternateDistance = current.Data.Distance + Math.Abs(alternateEnterY - current.Data.EnterY) + Math.Abs(alternateEnterX - current.Data.EnterX);
                            }
                            else if (CommonYBoundary(neighbour.Data, current.Data))
                            {
                                if (neighbour.Data.MinY <= current.Data.EnterY && current.Data.EnterY <= neighbour.Data.MaxY)
                                {
                                    alternateEnterY = current.Data.EnterY;
                                }
                                else
                                {
                                    alternateEnterY = neighbour.Data.MinY > current.Data.MinY
                                                    ? neighbour.Data.MinY
                                                    : neighbour.Data.MaxY;
                                }

                                alternateEnterX = neighbour.Data.MinX > current.Data.MinX
                                                ? neighbour.Data.MinX
                                                : neighbour.Data.MaxX;

                                alternateDistance = current.Data.Distance + Math.Abs(alternateEnterY - current.Data.EnterY) + Math.Abs(alternateEnterX - current.Data.EnterX);
                            }
                            break;

                        default:
                            // Any type other than Regular or QuadTree has no cost rule.
                            throw new ArgumentOutOfRangeException();
                    }

                    // A cheaper route moves the neighbour to its new bucket, removing it under its
                    // old distance key first, and makes current its only predecessor.
                    if (alternateDistance < neighbour.Data.Distance)
                    {
                        neighbour.Data.EnterX = alternateEnterX;
                        neighbour.Data.EnterY = alternateEnterY;
                        verticesSortedByCost.RemoveValue(neighbour.Data.Distance, neighbour);
                        neighbour.Data.Distance = alternateDistance;
                        neighbour.Data.Previous.Clear();
                        neighbour.Data.Previous.Add(current.Data);
                        verticesSortedByCost.AddValue(neighbour.Data.Distance, neighbour);
                    }
                    else if (Math.Abs(alternateDistance - neighbour.Data.Distance) < precision && !neighbour.Data.Previous.Contains(current.Data))
                    {
                        neighbour.Data.Previous.Add(current.Data);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds one source-to-target cell path from the predecessor lists left by the last
        /// Dijkstra call, preferring the route with the fewest turns. With segmented set, straight
        /// runs shrink to their end cells, and quadtree maps refuse that mode. Returns an empty
        /// list when a point lies outside the map or no route was recorded, and a one-cell list
        /// when both points share a cell.
        /// </summary>
        public IEnumerable<Cell> GetBestShortestPath(double sourceX, double sourceY, double targetX, double targetY,
                                                     bool segmented)
        {
            if (segmented && Type == CellMapType.QuadTree)
            {
                throw new ArgumentException("segmented option is not supported for quadtree maps");
            }

            sourceX = Round(sourceX);
            sourceY = Round(sourceY);
            targetX = Round(targetX);
            targetY = Round(targetY);

            var source = FindCell(sourceX, sourceY);
            var target = FindCell(targetX, targetY);
            if (source == null || target == null)
            {
                return new List<Cell>();
            }

            var path = new List<Cell> {target};

            if (source == target)
            {
                return path;
            }

            var pathsPerTurnCount = new Dictionary<int, List<List<Cell>>>();

            // The search starts at the target and follows Previous back to the source, with the
            // target cell's full bounds as the first straight-run window.
            SearchShortestPathsTree(null, target, source, path, 0, pathsPerTurnCount, segmented, target.MinX,
                                    target.MaxX, target.MinY, target.MaxY);

            if (pathsPerTurnCount.Count == 0)
            {
                return new List<Cell>();
            }

            // Among the paths with the lowest turn count, the first one found wins.
            var shortestPath =
                pathsPerTurnCount[pathsPerTurnCount.Keys.Min()]
                    .FirstOrDefault();
            // Paths are stored target-first, so reversing gives source-to-target order.
            shortestPath.Reverse();

            return shortestPath;
        }

        /// <summary>
        /// Converts a source-to-target cell path into the corner points of an axis-aligned
        /// polyline, building each point with createPoint. It walks the cells while keeping the
        /// intersection of their bounds along the current straight run. At each turn, or at the
        /// end, it fixes one coordinate for the whole run and emits the run's start. When the
        /// intersection empties mid-run, it emits a jog through the previous cell's center. Being
        /// an iterator, it runs only when enumerated, and it overwrites the EnterX and EnterY
        /// values Dijkstra left on the cells.
        /// </summary>
        public IEnumerable<T> GetWayPoints<T>(IEnumerable<Cell> path, double sourceX, double sourceY, double targetX,
                                              double targetY, Func<double, double, T> createPoint) where T : struct
        {
            var cells = path as Cell[] ?? path.ToArray();
            if (cells.Length == 0)
            {
                yield break;
            }

            sourceX = Round(sourceX);
            sourceY = Round(sourceY);
            targetX = Round(targetX);
            targetY = Round(targetY);

            // Pinning the end cells to the real points lets GetSegmentEnterX and GetSegmentEnterY
            // keep the source or target coordinate when it fits the run's window.
            cells[0].EnterX = sourceX;
            cells[0].EnterY = sourceY;

            cells[cells.Length - 1].EnterX = targetX;
            cells[cells.Length - 1].EnterY = targetY;

            Cell previousCell = null;
            // The window starts unbounded, so the first cell's bounds become the window.
            var minEnterX = double.MinValue;
            var maxEnterX = double.MaxValue;
            var minEnterY = double.MinValue;
            var maxEnterY = double.MaxValue;

            // Index of the first cell of the current straight run; the run's start point is read
            // from that cell.
            var segmentStartIndex = 0;

            for (var cellIndex = 0; cellIndex < cells.Length; cellIndex++)
            {
                var currentCell = cells[cellIndex];
                var nextCell = cellIndex + 1 < cells.Length ? cells[cellIndex + 1] : null;

                // A turn needs a cell on both sides, so the first and last cells never count as
                // turns.
                var newTurn = previousCell != null && nextCell != null &&
                              IsTurn(previousCell, currentCell, nextCell);

                // Tentative window: the current run's window narrowed to this cell.
                var newMinEnterX = Math.Max(minEnterX, currentCell.MinX);
                var newMaxEnterX = Math.Min(maxEnterX, currentCell.MaxX);
                var newMinEnterY = Math.Max(minEnterY, currentCell.MinY);
                var newMaxEnterY = Math.Min(maxEnterY, currentCell.MaxY);

                var commonXBoundary = previousCell != null && CommonXBoundary(currentCell, previousCell);
                var commonYBoundary = previousCell != null && CommonYBoundary(currentCell, previousCell);

                // The run's window has emptied along its direction of travel, meaning the cells
                // are offset sideways, so the route steps across inside the previous cell before
                // it continues.
                if ((newMinEnterX >= newMaxEnterX && commonXBoundary) ||
                    (newMinEnterY >= newMaxEnterY && commonYBoundary))
                {
                    T? point = null;
                    T? turnPoint = null;

                    if (commonXBoundary)
                    {
                        // The run up to the previous cell gets a single x, and the jog then turns
                        // at the previous cell's center y.
                        var enterX = GetSegmentEnterX(cells, cellIndex, segmentStartIndex, minEnterX, maxEnterX);

                        for (var posIndex = segmentStartIndex; posIndex <= cellIndex - 1; posIndex++)
                        {
                            cells[posIndex].EnterX = enterX;
                        }

                        point = createPoint(cells[segmentStartIndex].EnterX, cells[segmentStartIndex].EnterY);
                        previousCell.EnterY = previousCell.CenterY;
                        turnPoint = createPoint(enterX, previousCell.EnterY);
                    }

                    if (commonYBoundary)
                    {
                        var enterY = GetSegmentEnterY(cells, cellIndex, segmentStartIndex, minEnterY, maxEnterY);

                        for (var posIndex = segmentStartIndex; posIndex <= cellIndex - 1; posIndex++)
                        {
                            cells[posIndex].EnterY = enterY;
                        }

                        point = createPoint(cells[segmentStartIndex].EnterX, cells[segmentStartIndex].EnterY);
                        previousCell.EnterX = previousCell.CenterX;
                        turnPoint = createPoint(previousCell.EnterX, enterY);
                    }

                    // If the first run's start was moved off the source, the source point is
                    // emitted before it.
                    if (segmentStartIndex == 0 &&
                        (Math.Abs(cells[0].EnterX - sourceX) > precision ||
                         Math.Abs(cells[0].EnterY - sourceY) > precision))
                    {
                        yield return createPoint(sourceX, sourceY);
                    }

                    yield return point.Value;
                    yield return turnPoint.Value;

                    // A new run begins at the previous cell, with the current cell as its window.
                    newMinEnterX = currentCell.MinX;
                    newMaxEnterX = currentCell.MaxX;
                    newMinEnterY = currentCell.MinY;
                    newMaxEnterY = currentCell.MaxY;

                    segmentStartIndex = cellIndex - 1;
                }

                // A turn or the last cell closes the run: the run's shared coordinate is fixed
                // over each of its cells, including this one, and the run's start point is
                // emitted. For example, cells [0,1]x[0,1], [1,2]x[0,1] and [1,2]x[1,2] from
                // (0.5,0.5) to (1.5,1.5) yield (0.5,0.5), (1.5,0.5) and then (1.5,1.5).
                if (newTurn || nextCell == null)
                {
                    T? point = null;

                    if (commonXBoundary)
                    {
                        var enterX = GetSegmentEnterX(cells, cellIndex, segmentStartIndex, newMinEnterX,
                                                      newMaxEnterX);

                        for (var posIndex = segmentStartIndex; posIndex <= cellIndex; posIndex++)
                        {
                            cells[posIndex].EnterX = enterX;
                        }

                        point = createPoint(cells[segmentStartIndex].EnterX, cells[segmentStartIndex].EnterY);
                    }

                    if (commonYBoundary)
                    {
                        var enterY = GetSegmentEnterY(cells, cellIndex, segmentStartIndex, newMinEnterY,
                                                      newMaxEnterY);

                        for (var posIndex = segmentStartIndex; posIndex <= cellIndex; posIndex++)
                        {
                            cells[posIndex].EnterY = enterY;
                        }

                        point = createPoint(cells[segmentStartIndex].EnterX, cells[segmentStartIndex].EnterY);
                    }

                    if (segmentStartIndex == 0 &&
                        (Math.Abs(cells[0].EnterX - sourceX) > precision ||
                         Math.Abs(cells[0].EnterY - sourceY) > precision))
                    {
                        yield return createPoint(sourceX, sourceY);
                    }

                    // With no previous cell, neither flag is set, so a one-cell path emits only
                    // the source and target points.
                    if (point != null)
                    {
                        yield return point.Value;
                    }

                    // The next run's window restarts from this cell's bounds.
                    minEnterX = currentCell.MinX;
                    maxEnterX = currentCell.MaxX;
                    minEnterY = currentCell.MinY;
                    maxEnterY = currentCell.MaxY;

                    segmentStartIndex = cellIndex;
                }
                else
                {
                    // No turn, so the run continues with the narrowed window.
                    minEnterX = newMinEnterX;
                    maxEnterX = newMaxEnterX;
                    minEnterY = newMinEnterY;
                    maxEnterY = newMaxEnterY;
                }

                previousCell = currentCell;
            }

            // The last cell's entry point ends the final run; the target point follows only if
            // that entry point differs from it.
            yield return createPoint(cells[cells.Length - 1].EnterX, cells[cells.Length - 1].EnterY);

            if (Math.Abs(cells[cells.Length - 1].EnterX - targetX) > precision ||
                Math.Abs(cells[cells.Length - 1].EnterY - targetY) > precision)
            {
                yield return createPoint(targetX, targetY);
            }
        }

        /// <summary>
        /// The graph is not rebuilt; the Accessible flags catch up on the next Dijkstra call.
        /// </summary>
        public void AddObstacle(Obstacle obstacle)
        {
            obstacles.Add(obstacle);
            obstaclesDirty = true;
        }

        public void ClearObstacles()
        {
            obstacles.Clear();
            obstaclesDirty = true;
        }

        /// <summary>
        /// Returns a snapshot array, so later AddObstacle or ClearObstacles calls do not change
        /// what the caller holds.
        /// </summary>
        public IEnumerable<Obstacle> Obstacles
        {
            get { return obstacles.ToArray(); }
        }

        /// <summary>
        /// Filtered eagerly into an array, so the predicate runs once per obstacle at call time.
        /// </summary>
        public IEnumerable<Obstacle> FindObstacles(Func<Obstacle, bool> predicate)
        {
            return obstacles.Where(predicate).ToArray();
        }

        public IEnumerable<Cell> FindCells(Func<Cell, bool> predicate)
        {
            return graph.Vertices.Where(v => predicate(v.Data)).Select(v => v.Data).ToArray();
        }

        /// <summary>
        /// Returns the first matching cell in vertex enumeration order, or null if none matches.
        /// </summary>
        public Cell FindCell(Func<Cell, bool> predicate)
        {
            var vertex = graph.Vertices.FirstOrDefault(v => predicate(v.Data));
            return vertex != null ? vertex.Data : null;
        }

        /// <summary>
        /// Bounds are inclusive, so a point on a shared edge returns whichever neighbouring cell
        /// comes first; GetBestShortestPath uses this rule, the same one FindVertex applies.
        /// </summary>
        public Cell FindCell(double x, double y)
        {
            x = Round(x);
            y = Round(y);
            
            return FindCell(c => c.MinX <= x && x <= c.MaxX && c.MinY <= y && y <= c.MaxY);
        }

        /// <summary>
        /// Uses the open-interval Overlap test, so obstacles that only touch the cell's edges are
        /// left out.
        /// </summary>
        public IEnumerable<Obstacle> GetOverlappingObstacles(Cell cell)
        {
            return obstacles.Where(o => Overlap(o, cell)).ToArray();
        }
    }
}
