/* Stand-in for the XInput gamepad driver where Windows is missing: gamepad 0 reports the last
   state given to SetState; any other gamepad is not connected. */
#include <string.h>

static char last[16];

void SetState(const void *state)
{
    memcpy(last, state, sizeof last);
}

int XInputGetState(int user, void *state)
{
    if (user != 0) return 1167;
    memcpy(state, last, sizeof last);
    return 0;
}
