/*
 * Stand-in for the native 3D engine D3GDLL2.dll, which is a renderer that cannot be had here and
 * is not rebuilt. Built with gcc to libD3GDLL2.so beside the program. It exports only the entry
 * points that the program's jobs call, draws nothing, and keeps each loaded object's position and
 * rotation (in radians), so that the program's own code computes on real values.
 */
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    float position[3];
    float rotation[3];
} object_t;

static void *view;
static int view_box[4];

void D3GInitialize(void *window, int x, int y, int width, int height)
{
    view = window;
    view_box[0] = x;
    view_box[1] = y;
    view_box[2] = width;
    view_box[3] = height;
}

/* Loaded objects stay valid after the view is closed; only the view is let go. */
void D3GClose(void)
{
    view = NULL;
}

void D3GRender(void)
{
}

void D3GUpdate(void)
{
}

/* A new object at position and rotation 0 when the file can be read, else NULL. */
void *D3GLoadMesh(const char *path)
{
    FILE *file = path ? fopen(path, "rb") : NULL;
    if (!file)
        return NULL;
    fclose(file);
    return calloc(1, sizeof(object_t));
}

static void get3(const float *values, float *x, float *y, float *z)
{
    *x = values[0];
    *y = values[1];
    *z = values[2];
}

static void set3(float *values, float x, float y, float z)
{
    values[0] = x;
    values[1] = y;
    values[2] = z;
}

void D3GGetObjectPosition(object_t *object, float *x, float *y, float *z)
{
    get3(object->position, x, y, z);
}

void D3GSetObjectPosition(object_t *object, float x, float y, float z)
{
    set3(object->position, x, y, z);
}

void D3GGetObjectRotation(object_t *object, float *x, float *y, float *z)
{
    get3(object->rotation, x, y, z);
}

void D3GSetObjectRotation(object_t *object, float x, float y, float z)
{
    set3(object->rotation, x, y, z);
}

void D3GTranslateObject(object_t *object, float x, float y, float z)
{
    set3(object->position, object->position[0] + x, object->position[1] + y, object->position[2] + z);
}

/* Adds the angle to the named axis (0 X, 1 Y, 2 Z); the pivot and the local flag are not used. */
void D3GRotateObject(object_t *object, float angle, int axis, float pivot_x, float pivot_y, float pivot_z, unsigned char local)
{
    (void)pivot_x;
    (void)pivot_y;
    (void)pivot_z;
    (void)local;
    if (axis >= 0 && axis < 3)
        object->rotation[axis] += angle;
}
