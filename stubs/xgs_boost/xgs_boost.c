/* Stand-in for the native library xgs_boost (xgs_boost.dll): its segment search tree, written from the
 * C# callers (002_XglLibrary/src/Classes/Rtree/XglRTreeSegments.cs). A plain scan over the stored
 * segments instead of an R-tree.
 * Segments come as three arrays: starts and ends (x, y, z doubles per segment) and belongings (the
 * line ID of each segment). The tree copies them; the handle it returns is freed by Rtree_release.
 * Searches write into the caller's buffers, nearest first, and allocate nothing for the caller. */
#include <float.h>
#include <math.h>
#include <stdlib.h>
#include <string.h>

typedef struct { double s[3], e[3]; int id; } segment;
typedef struct { segment *seg; int count, capacity; } tree;

static void append(tree *t, const double *s, const double *e, const int *ids, int n)
{
    if (t->count + n > t->capacity)
    {
        t->capacity = (t->count + n) * 2;
        t->seg = realloc(t->seg, sizeof(segment) * t->capacity);
    }
    for (int i = 0; i < n; i++)
    {
        segment *g = &t->seg[t->count++];
        memcpy(g->s, s + 3 * i, sizeof g->s);
        memcpy(g->e, e + 3 * i, sizeof g->e);
        g->id = ids[i];
    }
}

/* Distance from point p to the segment: to its nearest point, clamped to the ends. */
static double distance(const segment *g, const double *p)
{
    double d[3], w[3], dd = 0, t = 0, r = 0;
    for (int k = 0; k < 3; k++)
    {
        d[k] = g->e[k] - g->s[k];
        w[k] = p[k] - g->s[k];
        dd += d[k] * d[k];
        t += d[k] * w[k];
    }
    t = dd > 0 ? t / dd : 0;
    if (t < 0) t = 0;
    if (t > 1) t = 1;
    for (int k = 0; k < 3; k++)
    {
        double c = w[k] - t * d[k];
        r += c * c;
    }
    return sqrt(r);
}

/* The nearest segments within radius, at most limit, nearest first (ties in stored order); returns
 * how many were written. */
static int nearest(const tree *t, const double *p, double radius, int limit, double *dists, int *ids)
{
    int found = 0;
    if (limit <= 0) return 0;
    for (int i = 0; i < t->count; i++)
    {
        double d = distance(&t->seg[i], p);
        if (d > radius || (found == limit && d >= dists[found - 1])) continue;
        int j = found < limit ? found++ : found - 1;
        for (; j > 0 && dists[j - 1] > d; j--)
        {
            dists[j] = dists[j - 1];
            ids[j] = ids[j - 1];
        }
        dists[j] = d;
        ids[j] = t->seg[i].id;
    }
    return found;
}

void *Rtree_segments(const double *inlet_segments_start, const double *inlet_segments_end, const int *belongings, int num_segments)
{
    tree *t = calloc(1, sizeof(tree));
    append(t, inlet_segments_start, inlet_segments_end, belongings, num_segments);
    return t;
}

int Rtree_segments_find_radius(const double *query_point, double *query_dists, int *belonging, double radius, int limit_obj, void *rtree)
{
    return nearest(rtree, query_point, radius, limit_obj, query_dists, belonging);
}

/* Fills the num_segments nearest; slots past the stored segments get ID 0 (the callers' empty slot).
 * Returns the tree itself: the caller discards the value and owns nothing new. */
void *Rtree_segments_find_knn(const double *query_point, double *query_dists, int *belonging, int num_segments, void *rtree)
{
    for (int i = nearest(rtree, query_point, DBL_MAX, num_segments, query_dists, belonging); i < num_segments; i++)
    {
        query_dists[i] = DBL_MAX;
        belonging[i] = 0;
    }
    return rtree;
}

/* Returns how many segments were added. */
int Rtree_segments_add(const double *inlet_segments_start, const double *inlet_segments_end, const int *belongings, int num_segments, void *rtree)
{
    append(rtree, inlet_segments_start, inlet_segments_end, belongings, num_segments);
    return num_segments;
}

static int same(const double *a, const double *b)
{
    return a[0] == b[0] && a[1] == b[1] && a[2] == b[2];
}

/* Removes one stored segment equal to each given one (same ends, same ID); returns how many were
 * removed: a segment that is not stored is skipped and not counted. */
int Rtree_segments_remove(const double *inlet_segments_start, const double *inlet_segments_end, const int *belongings, int num_segments, void *rtree)
{
    tree *t = rtree;
    int removed = 0;
    for (int i = 0; i < num_segments; i++)
    {
        for (int j = 0; j < t->count; j++)
        {
            segment *g = &t->seg[j];
            if (g->id != belongings[i] || !same(g->s, inlet_segments_start + 3 * i) || !same(g->e, inlet_segments_end + 3 * i)) continue;
            memmove(g, g + 1, sizeof(segment) * (t->count - j - 1));
            t->count--;
            removed++;
            break;
        }
    }
    return removed;
}

void Rtree_release(void *rtree)
{
    tree *t = rtree;
    if (t) free(t->seg);
    free(t);
}
