/* Gives each thread its own Pango font map for libgdiplus, whose one shared map is not safe from
 * several threads at once (the task runs three UI threads). Loaded with LD_PRELOAD. */
#define _GNU_SOURCE
#include <dlfcn.h>

enum { CAIRO_FONT_TYPE_FT = 1 };

static void *map_of_this_thread(void)
{
    static __thread void *map;
    if (!map) map = ((void *(*)(int))dlsym(RTLD_DEFAULT, "pango_cairo_font_map_new_for_font_type"))(CAIRO_FONT_TYPE_FT);
    return map;
}

void *pango_font_map_create_context(void *shared_map)
{
    void *(*real)(void *) = dlsym(RTLD_NEXT, "pango_font_map_create_context");
    return real(map_of_this_thread());
}

void *pango_font_map_load_font(void *shared_map, void *context, const void *desc)
{
    void *(*real)(void *, void *, const void *) = dlsym(RTLD_NEXT, "pango_font_map_load_font");
    return real(map_of_this_thread(), context, desc);
}
