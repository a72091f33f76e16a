/*
 * Stand-in for the phone's coredll.dll (Windows CE): the calls that CoreHelper makes.
 * Built into libcoredll.so beside the exe, where Mono looks for "coredll.dll".
 * There is no on-screen keyboard, window manager call or vibrator here: each call is
 * written to stderr, so a run shows what the phone would have done.
 */
#include <stdio.h>

typedef struct { int cLeds; } NLED_COUNT_INFO;

typedef struct {
    unsigned int LedNum;
    unsigned int OffOnBlink;
    int TotalCycleTime;
    int OnTime;
    int OffTime;
    int MetaCycleOn;
    int MetaCycleOff;
} NLED_SETTINGS_INFO;

int SipShowIM(int dwFlag)
{
    fprintf(stderr, "coredll: SipShowIM(%d) %s\n", dwFlag, dwFlag ? "clavier affiché" : "clavier masqué");
    return 1;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    fprintf(stderr, "coredll: ShowWindow(%p, %d)\n", hWnd, nCmdShow);
    return 1;
}

/* The phone has one LED: the vibrator. */
int NLedGetDeviceInfo(unsigned int nID, NLED_COUNT_INFO *pOutput)
{
    if (nID != 0 || pOutput == NULL)
        return 0;
    pOutput->cLeds = 1;
    return 1;
}

int NLedSetDevice(unsigned int nID, NLED_SETTINGS_INFO *pInput)
{
    if (nID != 2 || pInput == NULL)
        return 0;
    fprintf(stderr, "coredll: NLedSetDevice LED %u %s\n", pInput->LedNum,
            pInput->OffOnBlink == 0 ? "OFF" : pInput->OffOnBlink == 1 ? "ON" : "BLINK");
    return 1;
}
