/*
 * Builds and uploads the mesh for one chunk of a hex map, together with its water mesh, either on
 * a worker thread or inline. Triangulate starts a build, and TriangulateThread fills the vertex,
 * triangle and color lists. The build runs Prepare, then a flat base quad for the chunk, then
 * water geometry for each underwater cell, then FinishTriangulate, and last it raises
 * bToCreateMesh. LateUpdate runs on the main thread, sees that flag, applies the mesh, fits the
 * collider and applies the water. The remaining private methods build terrain strips, terraces,
 * cliffs, peaks and river beds between neighboring cells, and choose each shape from edge types
 * and elevations.
 */
using System.Threading;
using UnityEngine;

namespace HexMap
{
	/// <summary>
	/// The chunk mesh is drawn through the required MeshFilter and MeshRenderer. The flags below
	/// are shared between the build (possibly on another thread) and LateUpdate, and together they
	/// decide when the mesh is uploaded and when the object may be destroyed.
	/// </summary>
	[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
	public class HexMesh : HexMeshBase
	{
		/// <summary>
		/// Chunk position on the grid, in chunk units; ChunkTriangulate scales it into world space
		/// for the base quad.
		/// </summary>
		public stOffsetCoordinates chunkCoord;
		/// <summary>
		/// A MeshCollider in edit mode and a BoxCollider otherwise, chosen once in Awake;
		/// LateUpdate casts it back to the matching type.
		/// </summary>
		private Collider chunkCollider;
		/// <summary>
		/// Set as soon as a build starts, not when it finishes.
		/// </summary>
		bool bIsTriangulated;
		/// <summary>
		/// Guards against overlapping builds; it stays true from the start of a build until
		/// LateUpdate has applied the result.
		/// </summary>
		bool bIsTriangulating;
		/// <summary>
		/// Raised by the build once all lists are filled; LateUpdate consumes it.
		/// </summary>
		bool bToCreateMesh;
		public HexWater water;
		/// <summary>
		/// Set by Destroy when a build is still running, so LateUpdate destroys the object later.
		/// </summary>
		bool bToDestroy;

		void Awake()
		{
			// Each chunk gets its own Mesh instance, which later builds refill through Apply.
			mesh = new Mesh();
			mesh.name = "Hex Mesh";
			GetComponent<MeshFilter>().mesh = mesh;
			// In edit mode the collider follows the exact mesh; otherwise a cheaper box fitted to
			// the rendered bounds is used.
			if(HexGrid.isEditMode)
				chunkCollider = gameObject.AddComponent<MeshCollider>();
			else
				chunkCollider = gameObject.AddComponent<BoxCollider>();
		}

		public bool IsTriangulated()
		{
			return bIsTriangulated;
		}
		
		/// <summary>
		/// Starts a build unless one is already running, in which case the call is dropped rather
		/// than queued.
		/// </summary>
		public void Triangulate ( HexCell[] cells )
		{
			if ( bIsTriangulating == true )
				return;
			// The flags are set before the work starts, so a second call made in the meantime
			// returns early and LateUpdate does not upload a half-built mesh.
			bIsTriangulated = true;
			bToCreateMesh = false;
			bIsTriangulating = true;
			// When threading is off, the build completes inside this call, but the upload still
			// waits for the next LateUpdate because it is gated on bToCreateMesh.
			if( HexMetrics.bUseThread )
			{
				ThreadStart jobRef = delegate
				{
					TriangulateThread(cells);
				};
				new Thread(jobRef).Start();
			}
			else
			{
				TriangulateThread(cells);
			}
		}
		
		void LateUpdate()
		{
			// A destroy requested during a build is deferred to here, after the worker can no
			// longer be writing into this object, which is once its build has landed. The water is
			// torn down first.
			if(bToDestroy && bToCreateMesh)
			{
				water.Destroy();
				DestroyImmediate(gameObject);
			}
			else if ( bToCreateMesh == true)
			{
				// Unity mesh objects may only be touched on the main thread, so the lists filled
				// by the worker are pushed into the mesh here rather than in TriangulateThread.
				Apply();
				mesh.RecalculateNormals();
				if(HexGrid.isEditMode)
					(chunkCollider as MeshCollider).sharedMesh = mesh;
				else
				{
					BoxCollider boxCollider = chunkCollider as BoxCollider;
					// The box takes the X/Z extent of the rendered mesh with a fixed vertical
					// band. For example, center.y = -1 and size.y = 2.1 give a box from y = -2.05
					// to y = 0.05.
					Vector3 center = meshRenderer.bounds.center;
					center.y = -1.0f;
					Vector3 size = meshRenderer.bounds.extents * 2.0f;
					size.y = 2.1f;
					boxCollider.center = center;
					boxCollider.size = size;
				}
				water.Apply();
				// Clearing both flags ends the build, and only now may Triangulate start another
				// one.
				bToCreateMesh = false;
				bIsTriangulating = false;
			}
		}

		public void Destroy()
		{
			// While a worker is running, the object is only flagged, and it and the water leave the
			// chunk, so destroying the chunk does not take them. LateUpdate then destroys them
			// after the build lands.
			if(bIsTriangulating)
			{
				bToDestroy = true;
				transform.SetParent(null);
				water.transform.SetParent(null);
			}
			else
			{
				DestroyImmediate(this.gameObject);
			}
		}
		
		/// <summary>
		/// Runs either on the worker thread or inline, and fills the lists in a fixed order: base
		/// quad first, then water for each underwater cell.
		/// </summary>
		void TriangulateThread( HexCell[] cells )
		{
			Prepare ();
			ChunkTriangulate();
			for ( int i = 0; i < cells.Length; ++i )
			{
				// Only underwater cells add geometry in this pass, and that geometry goes into the
				// water mesh.
				if(cells[i].IsUnderWater)
					Triangulate(cells[i]);
			}
			FinishTriangulate ();
			// Raised last, after FinishTriangulate, so LateUpdate only acts on complete lists.
			bToCreateMesh = true;
		}
		
		public override void Prepare ()
		{
			// The lists are taken from a pool with a starting capacity of 1000, and each build
			// takes fresh lists.
			vertices = ListPool<Vector3>.Get(1000);
			triangles = ListPool<int>.Get(1000);
			colors = ListPool<Color>.Get(1000);
			if(water)
				water.Prepare();
		}
		/// <summary>
		/// The base finishes the chunk's own lists, and the water finishes its own lists
		/// afterwards.
		/// </summary>
		public override void FinishTriangulate ()
		{
			base.FinishTriangulate ();
			water.FinishTriangulate();
		}

		/// <summary>
		/// Adds one flat quad at y = -0.1 that covers the chunk's whole rectangle. For example,
		/// with chunkCoord (1, 2) and both chunk sizes at 5, x runs from 86.6 to 173.2 and z from
		/// 150 to 225.
		/// </summary>
		void ChunkTriangulate ()
		{
			Vector3 v1 = new Vector3(chunkCoord.x * 8.6602545f * 2 * HexMetrics.chunkSizeX, -0.1f,
				chunkCoord.z * 10f * 1.5f * HexMetrics.chunkSizeZ);
			Vector3 v2 = new Vector3((chunkCoord.x + 1) * 8.6602545f * 2 * HexMetrics.chunkSizeX, -0.1f,
				chunkCoord.z * 10f * 1.5f * HexMetrics.chunkSizeZ);
			Vector3 v3 = new Vector3(chunkCoord.x * 8.6602545f * 2 * HexMetrics.chunkSizeX, -0.1f,
				(chunkCoord.z + 1) * 10f * 1.5f * HexMetrics.chunkSizeZ);
			Vector3 v4 = new Vector3((chunkCoord.x + 1) * 8.6602545f * 2 * HexMetrics.chunkSizeX, -0.1f,
				(chunkCoord.z + 1) * 10f * 1.5f * HexMetrics.chunkSizeZ);
			// All four perturb flags are false, so the corners stay exactly on the chunk
			// rectangle.
			AddQuad(v1, v2, v3, v4, false, false, false, false);
			AddQuadColor(Color.white);
		}

		void Triangulate(HexCell cell)
		{
			// Visits all six directions in enum order from NE to NW inclusive.
			for (HexDirection d = HexDirection.NE; d <= HexDirection.NW; d++)
			{
				Triangulate(d, cell);
			}
		}
		
		void Triangulate(HexDirection direction, HexCell cell)
		{
			// The solid corners v1 and v2 bound this cell's edge in the given direction, and the
			// water connection strip starts from them.
			Vector3 center = cell.Position;
			Vector3 v1 = center + HexMetrics.GetFirstSolidCorner(direction);
			Vector3 v2 = center + HexMetrics.GetSecondSolidCorner(direction);
			
			if (cell.IsUnderWater)
			{
				water.Triangulate(direction, cell, center);
				water.TriangulateConnection(direction, cell, v1, v2);
			}
		}
		
		/// <summary>
		/// Fills the strip between a cell's edge and its neighbor's edge, and for some directions
		/// also the triangular corner where three cells meet. With no neighbor in that direction,
		/// nothing is added.
		/// </summary>
		void TriangulateConnection(HexDirection direction, HexCell cell, Vector3 v1, Vector3 v2)
		{
			HexCell neighbor = cell.GetNeighbor(direction);
			if (neighbor == null)
			{
				return;
			}
			
			Vector3 bridge = HexMetrics.GetBridge(direction);
			Vector3 v3 = v1 + bridge;
			Vector3 v4 = v2 + bridge;
			// The far edge takes the neighbor's height, so the strip spans the elevation change
			// between the two cells.
			v3.y = v4.y = neighbor.Position.y;
			
			// Cases are checked in priority order: a river edge wins over a slope, a slope over a
			// mountain peak, and a flat quad is the fallback.
			if (cell.IsRiver(direction))
			{
				TriangulateEdgeRiver(direction, v1, v2, cell, v3, v4, neighbor);
			}
			else if (cell.GetEdgeType(direction) == HexEdgeType.Slope)
			{
				TriangulateEdgeTerraces(v1, v2, cell, v3, v4, neighbor);
			}
			else if(ShouldMakePeak(cell, neighbor) == true)
			{
                // The ridge runs along the midpoints of both edges and is raised by
                // MOUNTAIN_HEIGHT_FACTOR. For example, edge heights of 4 give a ridge at 5, and
                // the strip is split into two perturbed quads that meet there.
                Vector3 peak3_1 = (v1 + v2) * 0.5f;
                Vector3 peak3_2 = (v3 + v4) * 0.5f;
	            peak3_1.y *= MOUNTAIN_HEIGHT_FACTOR;
	            peak3_2.y *= MOUNTAIN_HEIGHT_FACTOR;
                // The ridge takes the average of both cell colors, so each half blends from one
                // cell's color to the shared middle.
                Color middleColor = (cell.Color + neighbor.Color) * 0.5f;
                AddQuad(v1, peak3_1, v3, peak3_2, perturb1: true, perturb2: true, perturb3: true, perturb4: true);
                AddQuadColor(cell.Color, middleColor);
                AddQuad(peak3_1, v2, peak3_2, v4, perturb1: true, perturb2: true, perturb3: true, perturb4: true);
                AddQuadColor(middleColor, neighbor.Color);
			}
			else
			{
				AddQuad(v1, v2, v3, v4);
				AddQuadColor(cell.Color, neighbor.Color);
			}
			
			HexCell nextNeighbor = cell.GetNeighbor(direction.Next());
			// Corners are built only for directions up to E and only when the next neighbor
			// exists.
			if (direction <= HexDirection.E && nextNeighbor != null)
			{
				Vector3 v5 = v2 + HexMetrics.GetBridge(direction.Next());
				v5.y = nextNeighbor.Position.y;
				bool bLeftRiver = cell.IsRiver(direction);
				bool bRightRiver = cell.IsRiver(direction.Next());
				// A river along the third side of the corner, between the two neighbors, is
				// checked in both directions.
				bool bLeftRightRiver = neighbor.IsRiver(nextNeighbor) || nextNeighbor.IsRiver(neighbor);
				if(bLeftRiver || bRightRiver || bLeftRightRiver)
				{
					TriangulateCornerRiver(v2, cell, v4, neighbor, v5, nextNeighbor, bLeftRiver, bRightRiver, bLeftRightRiver);
				}
				else if (cell.Elevation <= neighbor.Elevation)
				{
					if (cell.Elevation <= nextNeighbor.Elevation)
					{
						TriangulateCorner(v2, cell, v4, neighbor, v5, nextNeighbor);
					}
					else
					{
						TriangulateCorner(v5, nextNeighbor, v2, cell, v4, neighbor);
					}
				}
				else if (neighbor.Elevation <= nextNeighbor.Elevation)
				{
					TriangulateCorner(v4, neighbor, v5, nextNeighbor, v2, cell);
				}
				else
				{
					TriangulateCorner(v5, nextNeighbor, v2, cell, v4, neighbor);
				}
			}
		}

		const float MOUNTAIN_HEIGHT_FACTOR = 1.25f;
		
		/// <summary>
		/// A peak needs both cells to have terrainRegion 4, both above water, and an elevation
		/// difference of 2 or 3. For example, elevations 5 and 2 make a peak, while 5 and 1 do not.
		/// </summary>
		bool ShouldMakePeak(HexCell cell, HexCell neighbor)
		{
			if(neighbor == null)
				return false;
			int value = Mathf.Abs(cell.Elevation - neighbor.Elevation);
			return cell.terrainRegion == 4 && neighbor.terrainRegion == 4
				&& !cell.IsUnderWater && !neighbor.IsUnderWater && (value > 1 && value <= 3);
		}
		
		/// <summary>
		/// Builds a stepped strip between two edges. The first quad runs from the begin edge to
		/// terrace step 1, and the closing quad runs from the last step to the end edge, with
		/// colors stepped the same way.
		/// </summary>
		void TriangulateEdgeTerraces(Vector3 beginLeft, Vector3 beginRight, HexCell beginCell, Vector3 endLeft, Vector3 endRight, HexCell endCell)
		{
			Vector3 v3 = HexMetrics.TerraceLerp(beginLeft, endLeft, 1f);
			Vector3 v4 = HexMetrics.TerraceLerp(beginRight, endRight, 1f);
			Color c2 = HexMetrics.TerraceLerp(beginCell.Color, endCell.Color, 1f);
			AddQuad(beginLeft, beginRight, v3, v4);
			AddQuadColor(beginCell.Color, c2);
			for (int i = 2; i < 1; i++)
			{
				Vector3 v1 = v3;
				Vector3 v2 = v4;
				Color c = c2;
				v3 = HexMetrics.TerraceLerp(beginLeft, endLeft, i);
				v4 = HexMetrics.TerraceLerp(beginRight, endRight, i);
				c2 = HexMetrics.TerraceLerp(beginCell.Color, endCell.Color, i);
				AddQuad(v1, v2, v3, v4);
				AddQuadColor(c, c2);
			}
			AddQuad(v3, v4, endLeft, endRight);
			AddQuadColor(c2, endCell.Color);
		}
		
		/// <summary>
		/// Color given to vertices that sit at a river bed.
		/// </summary>
		Color RIVER_COLOR = new Color(1f, 0f, 0f, 0f);
		/// <summary>
		/// Builds a connection strip that a river crosses, starting with the same terrace step as a
		/// plain slope. Bed vertices are placed at the river height minus 2, and the closing quad
		/// is perturbed at all four corners.
		/// </summary>
		void TriangulateEdgeRiver(HexDirection dir, Vector3 beginLeft, Vector3 beginRight, HexCell beginCell, Vector3 endLeft,
			Vector3 endRight, HexCell endCell)
		{
			Vector3 v3 = HexMetrics.TerraceLerp(beginLeft, endLeft, 1);
			Vector3 v4 = HexMetrics.TerraceLerp(beginRight, endRight, 1);
			Color c2 = HexMetrics.TerraceLerp(beginCell.Color, endCell.Color, 1);

			AddQuad(beginLeft, beginRight, v3, v4);
			AddQuadColor(beginCell.Color, c2);

			Vector3 center1 = v3;
			Vector3 center2 = v4;
			RiverData data = beginCell.GetRiverData(dir);
			for (int i = 2; i < 1; ++i)
			{
				Vector3 v1 = v3;
				Vector3 v2 = v4;
				Color c1 = c2;
				v3 = HexMetrics.TerraceLerp(beginLeft, endLeft, i);
				v4 = HexMetrics.TerraceLerp(beginRight, endRight, i);
				c2 = HexMetrics.TerraceLerp(beginCell.Color, endCell.Color, i);

				if (i == 1 || i == 0)
				{
					v3.y = data.height - 2f;
					v4.y = data.height - 2f;
					c2 = RIVER_COLOR;
				}
				
				AddQuad(v1, v2, v3, v4);
				AddQuadColor(c1, c2);
			}
            AddQuad(v3, v4, endLeft, endRight, perturb1: true, perturb2: true, perturb3: true, perturb4: true);
            AddQuadColor(c2, endCell.Color);

			if(beginCell.IsUnderWater || endCell.IsUnderWater)
				return;
            {
                float height = data.height;
                bool isLeftBegin = data.leftCell == beginCell;
            }
        }

		/// <summary>
		/// Bottom must be the lowest of the three cells, with left and right in winding order. The
		/// two edge types from the bottom choose between terraced, cliff-and-terrace and mixed
		/// fills, and each call is rotated so the helper gets the shape it expects.
		/// </summary>
		void TriangulateCorner(Vector3 bottom, HexCell bottomCell, Vector3 left, HexCell leftCell, Vector3 right, HexCell rightCell)
		{
			HexEdgeType bottomEdgeType = bottomCell.GetEdgeType(leftCell);
			HexEdgeType bottomEdgeType2 = bottomCell.GetEdgeType(rightCell);
			
			if (bottomEdgeType == HexEdgeType.Slope)
			{
				if (bottomEdgeType2 == HexEdgeType.Slope)
				{
					TriangulateCornerTerraces(bottom, bottomCell, left, leftCell, right, rightCell);
				}
				else if (bottomEdgeType2 == HexEdgeType.Flat)
				{
					// With one sloped side and one flat side, the terraces are started from the
					// left cell instead, so they run toward the bottom and right pair.
					TriangulateCornerTerraces(left, leftCell, right, rightCell, bottom, bottomCell);
				}
				else
				{
					TriangulateCornerTerracesCliff(bottom, bottomCell, left, leftCell, right, rightCell);
				}
			}
			else if (bottomEdgeType2 == HexEdgeType.Slope)
			{
				if (bottomEdgeType == HexEdgeType.Flat)
				{
					TriangulateCornerTerraces(right, rightCell, bottom, bottomCell, left, leftCell);
				}
				else
				{
					TriangulateCornerCliffTerraces(bottom, bottomCell, left, leftCell, right, rightCell);
				}
			}
			else if (leftCell.GetEdgeType(rightCell) == HexEdgeType.Slope)
			{
				if (leftCell.Elevation < rightCell.Elevation)
				{
					TriangulateCornerCliffTerraces(right, rightCell, bottom, bottomCell, left, leftCell);
				}
				else
				{
					TriangulateCornerTerracesCliff(left, leftCell, right, rightCell, bottom, bottomCell);
				}
			}
			else
			{
				// Without any slope, the corner is a single triangle whose colors come straight
				// from the three cells.
				AddTriangle(bottom, left, right);
				AddTriangleColor(bottomCell.Color, leftCell.Color, rightCell.Color);
			}
		}
		
		/// <summary>
		/// Fans terraces out from begin toward both left and right: one triangle up to terrace step
		/// 1, then a quad up to the top edge whose fourth corner is not perturbed.
		/// </summary>
		void TriangulateCornerTerraces(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell, Vector3 right, HexCell rightCell)
		{
			Vector3 v3 = HexMetrics.TerraceLerp(begin, left, 1);
			Vector3 v4 = HexMetrics.TerraceLerp(begin, right, 1);
			Color c3 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, 1);
			Color c4 = HexMetrics.TerraceLerp(beginCell.Color, rightCell.Color, 1);
			AddTriangle(begin, v3, v4, true, true, true);
			AddTriangleColor(beginCell.Color, c3, c4);
			for (int i = 2; i < 1; i++)
			{
				Vector3 v1 = v3;
				Vector3 v2 = v4;
				v3 = HexMetrics.TerraceLerp(begin, left, i);
				v4 = HexMetrics.TerraceLerp(begin, right, i);
				Color c = c3;
				Color c2 = c4;
				c3 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, i);
				c4 = HexMetrics.TerraceLerp(beginCell.Color, rightCell.Color, i);
				AddQuad(v1, v2, v3, v4, perturb1: true, perturb2: true, perturb3: true, perturb4: true);
				AddQuadColor(c, c2, c3, c4);
			}
            AddQuad(v3, v4, left, right, perturb1: true, perturb2: true, perturb3: true);
            AddQuadColor(c3, c4, leftCell.Color, rightCell.Color);
        }
		
		/// <summary>
		/// Joins a terraced side with a cliff side by collapsing the terraces onto one boundary
		/// point on the begin-to-right edge.
		/// </summary>
		void TriangulateCornerTerracesCliff(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell,
			Vector3 right, HexCell rightCell)
		{
            // The boundary sits 1/|elevation difference| of the way along that edge. For example,
            // begin elevation 1 and right elevation 4 give b = 1/3.
            float b = 1f / (rightCell.Elevation-beginCell.Elevation);
            if (b < 0f)
            {
                b = -b;
            }
            // Both ends are perturbed before the lerp, so later triangles pass false for the
            // boundary's own perturb flag and it is not displaced twice.
            Vector3 boundary = Vector3.Lerp(HexMetrics.Perturb(begin), HexMetrics.Perturb(right), b);
            Color color2 = Color.Lerp(beginCell.Color, rightCell.Color, b);
            TriangulateBoundaryTriangle(begin, beginCell, left, leftCell, boundary, color2);
            // If the top edge is also sloped, it is terraced down onto the same boundary point;
            // otherwise one triangle closes the gap.
            if (leftCell.GetEdgeType(rightCell) == HexEdgeType.Slope)
            {
                TriangulateBoundaryTriangle(left, leftCell, right, rightCell, boundary, color2);
            }
            else
            {
                AddTriangle(left, right, boundary, true, true, false);
                AddTriangleColor(leftCell.Color, rightCell.Color, color2);
            }
        }
		
		/// <summary>
		/// Mirror of TriangulateCornerTerracesCliff with the cliff on the left side: the boundary
		/// point lies on the begin-to-left edge and the terraces come from the right.
		/// </summary>
		void TriangulateCornerCliffTerraces(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell,
			Vector3 right, HexCell rightCell)
		{
            float b = 1f / (leftCell.Elevation - beginCell.Elevation);
            if (b < 0f)
            {
                b = -b;
            }
            Vector3 boundary = Vector3.Lerp(HexMetrics.Perturb(begin), HexMetrics.Perturb(left), b);
            Color color2 = Color.Lerp(beginCell.Color, leftCell.Color, b);
            TriangulateBoundaryTriangle(right, rightCell, begin, beginCell, boundary, color2);
            if (rightCell.GetEdgeType(leftCell) == HexEdgeType.Slope)
            {
                TriangulateBoundaryTriangle(left, leftCell, right, rightCell, boundary, color2);
            }
            else
            {
                AddTriangle(left, right, boundary, true, true, false);
                AddTriangleColor(leftCell.Color, rightCell.Color, color2);
            }
        }
		
		/// <summary>
		/// Fans triangles from the terrace steps along begin-to-left to one shared boundary point.
		/// bNoiseBoundary says whether that point still needs perturbing, and it is true when the
		/// caller passes an unperturbed point.
		/// </summary>
		void TriangulateBoundaryTriangle(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell, Vector3 boundary, Color boundaryColor, bool bNoiseBoundary = false)
		{
			Vector3 v3 = HexMetrics.TerraceLerp(begin, left, 1);
			Color c3 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, 1);
			AddTriangle(begin, v3, boundary, true, true, bNoiseBoundary);
			AddTriangleColor(beginCell.Color, c3, boundaryColor);
			for (int i = 2; i < 1; i++)
			{
				Vector3 v1 = v3;
				Color c = c3;
				v3 = HexMetrics.TerraceLerp(begin, left, i);
				c3 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, i);
				AddTriangle(v1, v3, boundary, true, true, bNoiseBoundary);
				AddTriangleColor(c, c3, boundaryColor);
			}
			AddTriangle(v3, left, boundary, true, true, bNoiseBoundary);
			AddTriangleColor(c3, leftCell.Color, boundaryColor);
		}
		
		/// <summary>
		/// Picks the river corner shape from which of the three sides carry a river. One river side
		/// gives a river start, two give a flow-through, and three give a separation, with the
		/// arguments rotated so the helpers see a fixed layout. With all three flags false, nothing
		/// is added.
		/// </summary>
		void TriangulateCornerRiver(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell, Vector3 right,
			HexCell rightCell, bool leftRiver, bool rightRiver, bool leftToRightRiver)
		{
			if (leftRiver && !rightRiver && !leftToRightRiver)
			{
				// The vertex opposite the river side becomes begin, and the river runs between the
				// passed left and right.
				TriangulateCornerRiverBegin(right, rightCell, begin, beginCell, left, leftCell);
			}
			else if (!leftRiver && rightRiver && !leftToRightRiver)
			{
				TriangulateCornerRiverBegin(left, leftCell, right, rightCell, begin, beginCell);
			}
			else if (!leftRiver && !rightRiver && leftToRightRiver)
			{
				TriangulateCornerRiverBegin(begin, beginCell, left, leftCell, right, rightCell);
			}
			else if (leftRiver && rightRiver && !leftToRightRiver)
			{
				// For a flow-through, begin is the cell shared by both river sides.
				TriangulateCornerRiverFlowThrough(begin, beginCell, left, leftCell, right, rightCell);
			}
			else if (leftRiver && !rightRiver && leftToRightRiver)
			{
				TriangulateCornerRiverFlowThrough(left, leftCell, right, rightCell, begin, beginCell);
			}
			else if (!leftRiver && rightRiver && leftToRightRiver)
			{
				TriangulateCornerRiverFlowThrough(right, rightCell, begin, beginCell, left, leftCell);
			}
			else if (leftRiver && rightRiver && leftToRightRiver)
			{
				TriangulateCornerRiverSeparation(begin, beginCell, left, leftCell, right, rightCell);
			}
		}
		
		/// <summary>
		/// Fills a corner where a river ends on the left-to-right side. v3 is a weighted point
		/// 60/20/20 toward begin; for example, begin (0,0,0), left (10,0,0) and right (0,0,10) give
		/// (2,0,2).
		/// </summary>
		void TriangulateCornerRiverBegin(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell, Vector3 right,
			HexCell rightCell)
		{
			Vector3 v3 = begin * 0.6f + left * 0.2f + right * 0.2f;
			Color c3 = beginCell.Color * 0.6f + leftCell.Color * 0.2f + rightCell.Color * 0.2f;
			Vector3 v4 = HexMetrics.TerraceLerp(left, right, 1);
			Color c4 = HexMetrics.TerraceLerp(leftCell.Color, rightCell.Color, 1);
			RiverData data = leftCell.GetRiverData(rightCell);
			Vector3 center1 = v4;
			Vector3 center2 = v4;
			
			// Above water, the begin-to-left and begin-to-right sides are each filled either with
			// a flat triangle or, on a slope, with a terraced fan onto v3.
			if (!beginCell.IsUnderWater)
			{
				if (beginCell.GetEdgeType(leftCell) != HexEdgeType.Slope)
				{
					AddTriangle(v3, begin, left);
					AddTriangleColor(c3, beginCell.Color, leftCell.Color);
				}
				else
				{
					// v3 is a plain weighted average and has not been perturbed, so the fan asks
					// for the boundary to be perturbed.
					TriangulateBoundaryTriangle(begin, beginCell, left, leftCell, v3, c3, bNoiseBoundary: true);
				}
				
				if (beginCell.GetEdgeType(rightCell) != HexEdgeType.Slope)
				{
					AddTriangle(v3, right, begin);
					AddTriangleColor(c3, rightCell.Color, beginCell.Color);
				}
				else
				{
					TriangulateBoundaryTriangle(right, rightCell, begin, beginCell, v3, c3, bNoiseBoundary: true);
				}
				
				AddTriangle(v3, left, v4);
				AddTriangleColor(c3, leftCell.Color, c4);
				// A missing RiverData is only logged here, and the code goes on to use data
				// afterwards.
				if(data == null)
				{
					Debug.LogError("data is null!!");
				}
				
				for (int i = 2; i < 1; ++i)
				{
					Vector3 v1 = v4;
					Color c1 = c4;
					v4 = HexMetrics.TerraceLerp(left, right, i);
					c4 = HexMetrics.TerraceLerp(leftCell.Color, rightCell.Color, i);

					if (i == 1 || i == 0)
					{
						v4.y = data.height - 2f;
						c4 = RIVER_COLOR;
					}

					AddTriangle(v3, v1, v4);
					AddTriangleColor(c3, c1, c4);
				}
				AddTriangle(v3, v4, right);
				AddTriangleColor(c3, c4, rightCell.Color);
				
				center2 = v4;
			}
			else
			{
				// Underwater, v5 and v6 lie 70% of the way toward begin from the perturbed left
				// and right corners, and their colors lean toward RIVER_COLOR by the same weight.
				Vector3 v5 = HexMetrics.Perturb(begin) * 0.7f + HexMetrics.Perturb(left) * 0.3f;
				Color c5 = RIVER_COLOR * 0.7f + leftCell.Color * 0.3f;
				Vector3 v6 = HexMetrics.Perturb(begin) * 0.7f + HexMetrics.Perturb(right) * 0.3f;
				Color c6 = RIVER_COLOR * 0.7f + rightCell.Color * 0.3f;
				AddTriangle(begin, v5, v6, true, false, false);
				AddTriangleColor(beginCell.Color, c5, c6);
				AddTriangle(v5, left, v4, false);
				AddTriangleColor(c5, leftCell.Color, c4);
				// Terrace steps 2 and 3 along the river side are lowered to the river height minus
				// 2 and form the bed; step 4 keeps its terrace height and color.
				Vector3 v7 = HexMetrics.TerraceLerp(left, right, 2);
				v7.y = data.height - 2f;
				Color c7 = RIVER_COLOR;
				AddTriangle(v5, v4, v7, false);
				AddTriangleColor(c5, c4, c7);
				Vector3 v8 = HexMetrics.TerraceLerp(left, right, 3);
				v8.y = data.height - 2f;
				Color c8 = RIVER_COLOR;
				AddQuad(v7, v5, v8, v6, true, false, true, false);
				AddQuadColor(c7, c5, c8, c6);
				Vector3 v9 = HexMetrics.TerraceLerp(left, right, 4);
				Color c9 = HexMetrics.TerraceLerp(leftCell.Color, rightCell.Color, 4);
                AddTriangle(v6, v8, v9, false);
                AddTriangleColor(c6, c8, c9);
                AddTriangle(v6, v9, right, false);
                AddTriangleColor(c6, c9, rightCell.Color);

				center2 = v9;
			}

			float height = data.height;
			bool bNoTip = data.tipCell == null;
			v3.y = data.height;

			RiverData riverData = leftCell.GetRiverData(rightCell);
			if(riverData != null && beginCell.IsUnderWater)
			{
				Vector3 v1 = v3 - (center1 + center2) * 0.5f;
				Vector3 c1 = center1 + v1;
				Vector3 c2 = center2 + v1;
			}
		}
		
		/// <summary>
		/// Fills a corner where the river enters along one side of begin and leaves along the
		/// other: first a triangle from begin to terrace step 1 on both sides, then the far side.
		/// </summary>
		void TriangulateCornerRiverFlowThrough(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell,
			Vector3 right, HexCell rightCell)
		{
            Vector3 next1 = HexMetrics.TerraceLerp(begin, left, 1);
            Vector3 next3 = HexMetrics.TerraceLerp(begin, right, 1);
            Color color2 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, 1);
            Color color4 = HexMetrics.TerraceLerp(beginCell.Color, rightCell.Color, 1);
            AddTriangle(begin, next1, next3);
            AddTriangleColor(beginCell.Color, color2, color4);

            RiverData lData = beginCell.GetRiverData(leftCell);
            RiverData rData = beginCell.GetRiverData(rightCell);

            Vector3 center1 = next1;
            Vector3 center2 = next3;
            for (int i = 2; i < 1; ++i)
            {
                Vector3 prev1 = next1;
                Vector3 prev2 = next3;
                next1 = HexMetrics.TerraceLerp(begin, left, i);
                next3 = HexMetrics.TerraceLerp(begin, right, i);
                Color prevColor2 = color2;
                Color prevColor4 = color4;
                color2 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, i);
                color4 = HexMetrics.TerraceLerp(beginCell.Color, rightCell.Color, i);

                if (i == 0 || i == 1)
                {
                    next1.y = lData.height - 2f;
                    next3.y = rData.height - 2f;
                    color2 = color4 = RIVER_COLOR;
                }
                AddQuad(prev1, prev2, next1, next3, perturb1: true, perturb2: true, perturb3: true, perturb4: true);
                AddQuadColor(prevColor2, prevColor4, color2, color4);
            }
            Vector3 lCenter, rCenter;
            lCenter = next1;
            rCenter = next3;
            // When the left-to-right side is sloped, its terraces fan onto the midpoint of the
            // perturbed step points, and side triangles keep the fan closed. Otherwise a single
            // quad spans to the far edge.
            if (HexMetrics.GetEdgeType(leftCell.Elevation, rightCell.Elevation) == HexEdgeType.Slope)
            {
                Vector3 randomCenter = (HexMetrics.Perturb(next1) + HexMetrics.Perturb(next3)) * 0.5f;
                Color randomColor = (color2 + color4) * 0.5f;
                AddTriangle(randomCenter, next1, left, false);
                AddTriangleColor(randomColor, color2, leftCell.Color);
                TriangulateBoundaryTriangle(left, leftCell, right, rightCell, randomCenter, randomColor);
                AddTriangle(randomCenter, right, next3, false);
                AddTriangleColor(randomColor, rightCell.Color, color4);
            }
            else
            {
                AddQuad(next1, next3, left, right, perturb1: true, perturb2: true, perturb3: true);
                AddQuadColor(color2, color4, leftCell.Color, rightCell.Color);
            }
            if (leftCell.IsUnderWater || rightCell.IsUnderWater || beginCell.IsUnderWater)
            {
                return;
            }

            center1.y = lCenter.y = lData.height;
            center2.y = rCenter.y = rData.height;

            RiverData tmpRiverData = beginCell.GetRiverData(leftCell);
            bool bLeftBegin = tmpRiverData.leftCell == beginCell;
            if (bLeftBegin)
            {
                tmpRiverData = beginCell.GetRiverData(rightCell);
            }
        }
		
		/// <summary>
		/// Fills a corner where rivers run along all three sides. Each corner cell in turn gets its
		/// own step 1 fan and bed quad, and four all-river triangles fill the middle between the
		/// three bed pairs.
		/// </summary>
		void TriangulateCornerRiverSeparation(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell,
			Vector3 right, HexCell rightCell)
		{
			RiverData bl = beginCell.GetRiverData(leftCell);
			RiverData br = beginCell.GetRiverData(rightCell);
			RiverData lr = leftCell.GetRiverData(rightCell);
			Vector3 v1, v2, c1, c2, l1, l2, r1, r2, k1, k2, e1, e2;
			// The three calls rotate the cells so each corner is begin once. Each call passes the
			// river data of begin's two sides and gets back its step 1 and bed points.
			TriangulateRiverSeparationStep1_2(begin, beginCell, left, leftCell, right, rightCell, bl, br, out l1, out l2,
				out v1, out v2);
			TriangulateRiverSeparationStep1_2(right, rightCell, begin, beginCell, left, leftCell, br, lr, out r1, out r2,
				out c1, out c2);
			TriangulateRiverSeparationStep1_2(left, leftCell, right, rightCell, begin, beginCell, lr, bl, out k1, out k2,
				out e1, out e2);
			AddTriangle(v2, v1, c1);
			AddTriangle(v1, e2, c1);
			AddTriangle(c2, c1, e2);
			AddTriangle(e1, c2, e2);
			// Four color triples for the four triangles above, appended in the same order.
			AddTriangleColor(RIVER_COLOR, RIVER_COLOR, RIVER_COLOR);
			AddTriangleColor(RIVER_COLOR, RIVER_COLOR, RIVER_COLOR);
			AddTriangleColor(RIVER_COLOR, RIVER_COLOR, RIVER_COLOR);
			AddTriangleColor(RIVER_COLOR, RIVER_COLOR, RIVER_COLOR);
			l1.y = k2.y = bl.height;
			l2.y = r1.y = br.height;
			r2.y = k1.y = lr.height;
		}
		
		/// <summary>
		/// Adds a triangle from begin to the first terrace step on both sides, then a quad down to
		/// step 2, which is lowered to each side's river height minus 2 and colored RIVER_COLOR.
		/// The step 1 points come back in v1 and v2 and the bed points in v3 and v4.
		/// </summary>
		void TriangulateRiverSeparationStep1_2(Vector3 begin, HexCell beginCell, Vector3 left, HexCell leftCell,
			Vector3 right, HexCell rightCell, RiverData bl, RiverData br, out Vector3 v1, out Vector3 v2,
			out Vector3 v3, out Vector3 v4)
		{
			v1 = HexMetrics.TerraceLerp(begin, left, 1);
			v2 = HexMetrics.TerraceLerp(begin, right, 1);
			Color c1 = HexMetrics.TerraceLerp(beginCell.Color, leftCell.Color, 1);
			Color c2 = HexMetrics.TerraceLerp(beginCell.Color, rightCell.Color, 1);
            AddTriangle(begin, v1, v2, true, true, true);
			AddTriangleColor(beginCell.Color, c1, c2);
			v3 = HexMetrics.TerraceLerp(begin, left, 2);
			v4 = HexMetrics.TerraceLerp(begin, right, 2);
			v3.y = bl.height - 2f;
			v4.y = br.height - 2f;
			Color c3 = RIVER_COLOR;
			Color c4 = RIVER_COLOR;
			AddQuad(v1, v2, v3, v4);
			AddQuadColor(c1, c2, c3, c4);
		}
		
		/// <summary>
		/// Two-color quad coloring: the first two vertices, the begin edge, take c1, and the last
		/// two take c2, in the same vertex order that AddQuad uses here.
		/// </summary>
		void AddQuadColor(Color c1, Color c2)
		{
			colors.Add(c1);
			colors.Add(c1);
			colors.Add(c2);
			colors.Add(c2);
		}
	}
}
