using UnityEngine;

namespace HexMap
{
    public static class HexNoise
    {
        /// <summary>
        /// Fractal Perlin noise indexed [x, z]: each octave adds detail at lacunarity times the
        /// frequency and persistance times the amplitude of the one before. The seed shifts each
        /// octave to its own place in the noise, and the result is stretched to fill 0 to 1.
        /// </summary>
        public static float[,] GenerateNoiseMap(int width, int height, int seed, float scale, int octaves, float persistance, float lacunarity)
        {
            float[,] noiseMap = new float[width, height];

            System.Random random = new System.Random(seed);
            Vector2[] octaveOffsets = new Vector2[octaves];
            for (int i = 0; i < octaves; i++)
            {
                octaveOffsets[i] = new Vector2(random.Next(-100000, 100000), random.Next(-100000, 100000));
            }

            float minNoise = float.MaxValue;
            float maxNoise = float.MinValue;
            // Sampling around the centre keeps the pattern in place when the scale changes.
            float halfWidth = width / 2f;
            float halfHeight = height / 2f;

            for (int z = 0; z < height; z++)
            {
                for (int x = 0; x < width; x++)
                {
                    float amplitude = 1;
                    float frequency = 1;
                    float noiseHeight = 0;

                    for (int i = 0; i < octaves; i++)
                    {
                        float sampleX = (x - halfWidth) / scale * frequency + octaveOffsets[i].x;
                        float sampleZ = (z - halfHeight) / scale * frequency + octaveOffsets[i].y;

                        float perlin = Mathf.PerlinNoise(sampleX, sampleZ) * 2 - 1;
                        noiseHeight += perlin * amplitude;

                        amplitude *= persistance;
                        frequency *= lacunarity;
                    }

                    if (noiseHeight > maxNoise)
                    {
                        maxNoise = noiseHeight;
                    }
                    if (noiseHeight < minNoise)
                    {
                        minNoise = noiseHeight;
                    }
                    noiseMap[x, z] = noiseHeight;
                }
            }

            for (int z = 0; z < height; z++)
            {
                for (int x = 0; x < width; x++)
                {
                    noiseMap[x, z] = Mathf.InverseLerp(minNoise, maxNoise, noiseMap[x, z]);
                }
            }

            return noiseMap;
        }
    }
}
