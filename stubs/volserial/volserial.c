/*
 * Stand-in for kernel32.dll's GetVolumeInformation (used by src/cRegistration.cs) under Mono.
 * Built after the program's build by the csproj:
 *     gcc -shared -fPIC -o $(OutDir)libvolserial.so ../stubs/volserial/volserial.c
 * and mapped by src/App.config: <dllmap dll="kernel32.dll" target="libvolserial.so" />.
 * Drive C ("c:\", any case) stands for "/"; its serial is a 32-bit fold of statvfs's f_fsid,
 * or stat's st_dev of "/" when f_fsid is 0. Other drives do not exist: return 0, serial 0.
 */
#include <stdint.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>

static void copy_out(char *buf, uint32_t size, const char *text)
{
    if (buf == NULL || size == 0)
    {
        return;
    }
    size_t n = strlen(text);
    if (n > size - 1)
    {
        n = size - 1;
    }
    memcpy(buf, text, n);
    buf[n] = '\0';
}

static int is_drive_c(const char *path)
{
    if (path == NULL || (path[0] != 'c' && path[0] != 'C') || path[1] != ':')
    {
        return 0;
    }
    if (path[2] == '\0')
    {
        return 1;
    }
    return (path[2] == '\\' || path[2] == '/') && path[3] == '\0';
}

int64_t GetVolumeInformation(const char *PathName, char *VolumeNameBuffer, uint32_t VolumeNameSize,
    uint32_t *VolumeSerialNumber, uint32_t *MaximumComponentLength, uint32_t *FileSystemFlags,
    char *FileSystemNameBuffer, uint32_t FileSystemNameSize)
{
    if (!is_drive_c(PathName))
    {
        return 0;
    }
    struct statvfs v;
    if (statvfs("/", &v) != 0)
    {
        return 0;
    }
    uint64_t id = (uint64_t)v.f_fsid;
    if ((uint32_t)(id ^ (id >> 32)) == 0)
    {
        struct stat s;
        if (stat("/", &s) != 0)
        {
            return 0;
        }
        id = (uint64_t)s.st_dev;
    }
    uint32_t serial = (uint32_t)(id ^ (id >> 32));
    if (VolumeSerialNumber != NULL)
    {
        *VolumeSerialNumber = serial;
    }
    if (MaximumComponentLength != NULL)
    {
        *MaximumComponentLength = (uint32_t)v.f_namemax;
    }
    if (FileSystemFlags != NULL)
    {
        *FileSystemFlags = 0;
    }
    copy_out(VolumeNameBuffer, VolumeNameSize, "");
    copy_out(FileSystemNameBuffer, FileSystemNameSize, "");
    return 1;
}
