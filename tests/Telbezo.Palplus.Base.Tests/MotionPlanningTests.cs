/*
 * Builds cell maps over a 100 × 100 area, adds rectangular obstacles and asks Dijkstra whether a
 * path exists between two points. Obstacles must be added before the map is built with
 * BuildRegularMap or BuildQuadTreeMap. Dijkstra must succeed before GetBestShortestPath is asked
 * for the same source and target.
 */
using System.Linq;
using Telbezo.Palplus.Base.MotionPlanning;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class MotionPlanningTests
    {
        [Fact]
        public void PathGoesAroundAnObstacle()
        {
            var map = new CellMap(0, 100, 0, 100);
            map.ClearObstacles();
            // A wall from the bottom edge up to y = 80 between source and target.
            var wall = new Obstacle(40, 60, 0, 80);
            map.AddObstacle(wall);
            // With cells of size 10 the grid is 10 × 10. The source (15, 15) and the target (85,
            // 15) lie in cells on either side of the wall.
            map.BuildRegularMap(10);

            Assert.True(map.Dijkstra(15, 15, 85, 15));
            // The fifth argument is passed as false and not otherwise exercised here.
            var path = map.GetBestShortestPath(15, 15, 85, 15, false).ToList();

            Assert.Equal(map.FindCell(15, 15), path.First());
            Assert.Equal(map.FindCell(85, 15), path.Last());
            Assert.All(path, cell => Assert.True(cell.Accessible));
            Assert.DoesNotContain(path, cell => map.GetOverlappingObstacles(cell).Any());
            // The wall ends at y = 80, so the only way around it is through cells whose bottom
            // edge is at or above 80.
            Assert.Contains(path, cell => cell.MinY >= 80);
            map.ClearObstacles();
        }

        [Fact]
        public void NoPathIntoABlockedCell()
        {
            var map = new CellMap(0, 100, 0, 100);
            map.ClearObstacles();
            map.AddObstacle(new Obstacle(70, 100, 0, 30));
            // The target (85, 15) lies inside the obstacle x 70–100, y 0–30, so its cell is
            // blocked and Dijkstra returns false.
            map.BuildQuadTreeMap(5);

            Assert.False(map.Dijkstra(10, 10, 85, 15));
            map.ClearObstacles();
        }

        [Fact]
        public void NoPathToACellBehindAWall()
        {
            var map = new CellMap(0, 100, 0, 100);
            // A wall over the whole height between source and target.
            map.AddObstacle(new Obstacle(40, 60, 0, 100));
            map.BuildRegularMap(10);

            // The wall spans the full height, 0–100, so no cell connects the left side with the
            // right.
            Assert.False(map.Dijkstra(15, 15, 85, 15));
        }
    }
}
