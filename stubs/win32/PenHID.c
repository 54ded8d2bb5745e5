/* Stand-in for the smart pen's native HID DLL (PenHID.dll, called by ObriRex.SetPenMessage):
 * a plain USB pen receiver in memory. It answers the requests the SDK writes (ready, pen
 * connected, name, MAC address, battery, sensitivity, pen type) with reports in the layout of
 * ObriRex.Define, and hands on reports a test or tool puts in with PenHID_Report (dots).
 * PenHID_Attach plugs a device with the given VID/PID in or out and tells the hot-plug callback. */
#include <pthread.h>
#include <string.h>
#include <time.h>

#define REPORT_LEN 64
#define QUEUE_LEN 256
#define RCMD_HID 0x01
#define RCMD_SETTING 0x02
#define GET_READY 0x01
#define DONGLE_CONNECT 0x02
#define CAPABLE 0x80
#define LOCAL_NAME 0x01
#define MAC_ADDRESS 0x02
#define BATTERY 0x04
#define SENSIT_LEVEL 0x0B
#define SMART_PEN_TYPE 0x18

typedef void (*connect_cb)(int vid, int pid, int connected);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t ready = PTHREAD_COND_INITIALIZER;
static connect_cb callback;
static int listening, present, opened, dev_vid, dev_pid;
static unsigned char queue[QUEUE_LEN][REPORT_LEN];
static int head, count;
static char name[32] = "SmartPen";

static void push(const unsigned char *report, int len)
{
    if (count == QUEUE_LEN)
        return;
    unsigned char *slot = queue[(head + count) % QUEUE_LEN];
    memset(slot, 0, REPORT_LEN);
    memcpy(slot, report, len > REPORT_LEN ? REPORT_LEN : len);
    count++;
    pthread_cond_broadcast(&ready);
}

static void reply(int kind, int cmd, const unsigned char *data, int len)
{
    unsigned char r[REPORT_LEN] = {0};
    r[1] = kind;
    r[2] = len + 2;
    r[3] = cmd;
    r[4] = len;
    memcpy(r + 5, data, len);
    push(r, REPORT_LEN);
}

void InitCallBacConnectHID(connect_cb cb) { callback = cb; }

void ListenHID(void) { listening = 1; }

int OpenUSBDevice(int vid, int pid)
{
    pthread_mutex_lock(&lock);
    int handle = -1;
    if (present && vid == dev_vid && pid == dev_pid) {
        opened = 1;
        head = count = 0;
        handle = 1;
    }
    pthread_mutex_unlock(&lock);
    return handle;
}

unsigned int GetInputLength(int handle) { return REPORT_LEN; }

/* Waits up to 100 ms for a report, as a read with a timeout does. */
int ReadUSB(int handle, unsigned char *buffer, unsigned int length, int *read)
{
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_nsec += 100000000;
    if (until.tv_nsec >= 1000000000) { until.tv_sec++; until.tv_nsec -= 1000000000; }
    pthread_mutex_lock(&lock);
    while (opened && handle == 1 && count == 0)
        if (pthread_cond_timedwait(&ready, &lock, &until) != 0)
            break;
    *read = 0;
    if (opened && handle == 1 && count > 0) {
        *read = length < REPORT_LEN ? length : REPORT_LEN;
        memcpy(buffer, queue[head], *read);
        head = (head + 1) % QUEUE_LEN;
        count--;
    }
    pthread_mutex_unlock(&lock);
    return *read > 0;
}

/* A request from the application; the pen answers what it knows. */
int WriteUSB(int handle, const unsigned char *buffer, unsigned int length)
{
    if (length < 5)
        return 0;
    pthread_mutex_lock(&lock);
    int ok = opened && handle == 1;
    if (ok) {
        int kind = buffer[1], cmd = buffer[3], len = buffer[4];
        unsigned char one = 1, result = 0, battery = 80, level = 3, type = 1;
        unsigned char mac[6] = {0x0c, 0x45, 0x79, 0x12, 0x00, 0x01};
        if (kind == RCMD_HID && (cmd == GET_READY || cmd == DONGLE_CONNECT))
            reply(RCMD_HID, cmd, &one, 1);
        else if (kind == RCMD_SETTING) {
            switch (cmd) {
            case LOCAL_NAME: reply(kind, cmd, (unsigned char *)name, strlen(name)); break;
            case LOCAL_NAME + CAPABLE:
                if (len > (int)sizeof(name) - 1) len = sizeof(name) - 1;
                if (5 + len > (int)length) len = length - 5;
                memcpy(name, buffer + 5, len);
                name[len] = 0;
                reply(kind, cmd, &result, 1);
                break;
            case MAC_ADDRESS: reply(kind, cmd, mac, 6); break;
            case BATTERY: reply(kind, cmd, &battery, 1); break;
            case SENSIT_LEVEL: reply(kind, cmd, &level, 1); break;
            case SMART_PEN_TYPE: reply(kind, cmd, &type, 1); break;
            }
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

void CloseUSBDevice(int handle)
{
    pthread_mutex_lock(&lock);
    opened = 0;
    pthread_cond_broadcast(&ready);
    pthread_mutex_unlock(&lock);
}

/* Stand-in controls: plug the receiver or pen in or out, and send a report from the pen. */
void PenHID_Attach(int vid, int pid, int connected)
{
    pthread_mutex_lock(&lock);
    present = connected;
    dev_vid = vid;
    dev_pid = pid;
    if (!connected)
        opened = 0;
    pthread_cond_broadcast(&ready);
    pthread_mutex_unlock(&lock);
    if (listening && callback)
        callback(vid, pid, connected);
}

int PenHID_Report(const unsigned char *report, int length)
{
    pthread_mutex_lock(&lock);
    int ok = opened;
    if (ok)
        push(report, length);
    pthread_mutex_unlock(&lock);
    return ok;
}
