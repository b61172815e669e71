/*
 * Estimates the volumes of the intersection and the union of several spheres, in any number of
 * dimensions, by sampling. The first O bounds all the spheres in a box and draws sampleCount
 * points in it, one coordinate at a time, through the second O. It counts the points inside every
 * sphere and the points inside at least one. Each volume is the box volume times the hit fraction,
 * with a binomial standard error. All results come back through ref parameters, and the caller
 * must size their arrays: radiiSquared to sphereCount, and boxMin, boxMax and samplePoint to
 * dimensionCount.
 */
using System;

namespace A
{
	public static class SphereVolumeEstimator
	{
		/// <summary>
		/// Centres are stored dimension by dimension: coordinate k of sphere j is centres[j + k *
		/// sphereCount]. With 2 spheres in 3D, the layout is x0, x1, y0, y1, z0, z1. Returns 2 if
		/// no sample hit any sphere, 1 if some hit the union but none hit the intersection, and 0
		/// otherwise.
		/// </summary>
		public static int O(int dimensionCount, int sampleCount, int sphereCount, float[] centres, float[] radii, ref float[] radiiSquared, ref float[] boxMin, ref float[] boxMax, ref float boxVolume, ref int intersectionHits, ref float intersectionVolume, ref float intersectionError, ref float intersectionErrorPercent, ref int unionHits, ref float unionVolume, ref float unionError, ref float unionErrorPercent, ref float[] samplePoint, ref bool insideAll, ref bool insideAny)
		{
			// Seeding the box with sphere 0's centre lets the min and max tests below start from a
			// real value.
			for (int i = 0; i < dimensionCount; i++)
			{
				boxMin[i] = centres[i * sphereCount];
				boxMax[i] = boxMin[i];
			}
			for (int j = 0; j < sphereCount; j++)
			{
				radiiSquared[j] = radii[j] * radii[j];
				for (int k = 0; k < dimensionCount; k++)
				{
					int index = j + k * sphereCount;
					if (boxMin[k] > centres[index] - radii[j])
					{
						boxMin[k] = centres[index] - radii[j];
					}
					if (boxMax[k] < centres[index] + radii[j])
					{
						boxMax[k] = centres[index] + radii[j];
					}
				}
			}
			boxVolume = 1f;
			for (int l = 0; l < dimensionCount; l++)
			{
				boxVolume *= boxMax[l] - boxMin[l];
			}
			intersectionHits = 0;
			unionHits = 0;
			for (int m = 0; m < sampleCount; m++)
			{
				for (int n = 0; n < dimensionCount; n++)
				{
					samplePoint[n] = SphereVolumeEstimator.O(boxMin[n], boxMax[n]);
				}
				insideAll = true;
				insideAny = false;
				for (int sphere = 0; sphere < sphereCount; sphere++)
				{
					float distanceSquared = 0f;
					for (int dimension = 0; dimension < dimensionCount; dimension++)
					{
						float delta = samplePoint[dimension] - centres[sphere + dimension * sphereCount];
						distanceSquared += delta * delta;
					}
					bool inside = distanceSquared <= radiiSquared[sphere];
					insideAny = (insideAny | inside);
					insideAll = (insideAll & inside);
				}
				if (insideAll)
				{
					intersectionHits++;
				}
				if (insideAny)
				{
					unionHits++;
				}
			}
			// With a sampleCount of 0, the ratios below are 0 / 0, which is NaN for floats.
			float samples = sampleCount;
			float intersectionRatio = (float)intersectionHits / samples;
			float intersectionMissRatio = (float)(sampleCount - intersectionHits) / samples;
			intersectionVolume = boxVolume * intersectionRatio;
			// The standard error of a hit fraction p over n samples is sqrt(p(1 - p) / n). With p
			// = 0.25 and n = 100 that is about 0.0433, so the error percent is 100 * 0.0433 /
			// 0.25, about 17.3.
			float intersectionDeviation = (float)Math.Sqrt(intersectionRatio * intersectionMissRatio / samples);
			intersectionError = boxVolume * intersectionDeviation;
			// A zero fraction would mean dividing by zero, so the percent is reported as 100
			// instead.
			if (intersectionRatio != 0f)
			{
				intersectionErrorPercent = 100f * intersectionDeviation / intersectionRatio;
			}
			else
			{
				intersectionErrorPercent = 100f;
			}
			float unionRatio = (float)unionHits / samples;
			float unionMissRatio = (float)(sampleCount - unionHits) / samples;
			unionVolume = boxVolume * unionRatio;
			float unionDeviation = (float)Math.Sqrt(unionRatio * unionMissRatio / samples);
			unionError = boxVolume * unionDeviation;
			if (unionRatio != 0f)
			{
				unionErrorPercent = 100f * unionDeviation / unionRatio;
			}
			else
			{
				unionErrorPercent = 100f;
			}
			if (unionHits <= 0)
			{
				return 2;
			}
			if (intersectionHits <= 0)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Builds a fraction from base-2 digits held in state[start..63], one pass at a time, and
		/// places it between min and max. start is 6, so there are up to 58 digits, weighted 1/2,
		/// 1/4 and so on.
		/// </summary>
		public static float O(float min, float max)
		{
			int size = 64;
			int start = 64 + 1 - 59;
			int carry = 0;
			int[] multiplier = new int[64];
			int[] addend = new int[64];
			int[] state = new int[64];
			int[] product = new int[64];
			float result;
			while (true)
			{
				for (int i = start; i < 64; i++)
				{
					product[i] = addend[i];
				}
				for (int j = size; j > start; j--)
				{
					if (state[j] == 0)
					{
						continue;
					}
					for (int k = size; k > start; k--)
					{
						int position = k + j - size;
						product[position] += multiplier[k] * state[j];
						product[position] += multiplier[k];
					}
				}
				// Carry pass: from the highest index down, each position keeps its value mod 2 and
				// passes the rest to the position below it. Every digit ends as 0 or 1, and the
				// carry out of position start is dropped.
				for (int m = size; m > start; m--)
				{
					carry = product[m] / 2;
					if (carry > 0)
					{
						product[m] -= 2 * carry;
						product[m - 1] += carry;
					}
				}
				carry = product[start] / 2;
				if (carry > 0)
				{
					product[start] -= 2 * carry;
				}
				for (int n = start; n < size; n++)
				{
					state[n] = product[n];
				}
				// Digit start weighs 1/2, the next 1/4, and so on. Digits set at the first two
				// positions give 0.75, which for min 0 and max 4 yields 3.
				float fraction = 0f;
				float weight = 1f;
				for (int bit = start; bit < size; bit++)
				{
					weight *= 0.5f;
					if (state[bit] != 0)
					{
						fraction += weight;
					}
				}
				float value = min + fraction * (max - min);
				// Only values strictly between min and max are returned; a fraction of 0 gives
				// exactly min, which starts another pass.
				if (!(value <= min) && !(value >= max))
				{
					result = value;
					break;
				}
			}
			return result;
		}
	}
}
