/* Stand-in for ixrevik-facefusion-inference.dll, the native AI face engine, which can't be had here.
   It loads no models and swaps no faces: face_swap checks that both inputs are images it can read
   (JPEG, PNG or BMP, by their signature) and writes the target image as the output.
   Built with gcc by WhisperUI.csproj into a file of that name next to the app. */
#include <stdio.h>
#include <string.h>

static char last_error[1024];

static int fail(const char *what, const char *path)
{
    snprintf(last_error, sizeof last_error, "%s: %s", what, path);
    return 1;
}

/* Opens path for reading when it starts with an image signature; else sets the error. */
static FILE *open_image(const char *path)
{
    unsigned char head[8] = {0};
    FILE *file = fopen(path, "rb");
    size_t n = file ? fread(head, 1, sizeof head, file) : 0;
    if (n >= 3 && (memcmp(head, "\xFF\xD8\xFF", 3) == 0 || memcmp(head, "BM", 2) == 0
                   || (n == 8 && memcmp(head, "\x89PNG\r\n\x1A\n", 8) == 0))) {
        rewind(file);
        return file;
    }
    if (file)
        fclose(file);
    fail("cannot read image", path);
    return NULL;
}

/* Without a face detector, the detector settings have nothing to act on. */
void facefusion_set_detector(const char *model_name)
{
}

void facefusion_set_detector_score(float score)
{
}

int facefusion_init(const char *model_dir)
{
    last_error[0] = '\0';
    return 0;
}

int face_swap(const char *source_image, const char *target_image, const char *output)
{
    char buffer[65536];
    size_t n;
    FILE *source = open_image(source_image), *target, *out;
    if (!source)
        return 1;
    fclose(source);
    if (!(target = open_image(target_image)))
        return 1;
    if (!(out = fopen(output, "wb"))) {
        fclose(target);
        return fail("cannot write output", output);
    }
    while ((n = fread(buffer, 1, sizeof buffer, target)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(target);
    return fclose(out) == 0 ? 0 : fail("cannot write output", output);
}

const char *facefusion_get_error(void)
{
    return last_error;
}
