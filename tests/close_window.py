# Closes the shown top-level X window whose name is argv[1] the way a window manager does: it sends
# the window a WM_DELETE_WINDOW ClientMessage, again every half second until the window is gone.
# It gives up after 30 seconds.
import sys
import time
from Xlib import X, display, protocol

screen = display.Display()
root = screen.screen().root
protocols = screen.intern_atom("WM_PROTOCOLS")
delete = screen.intern_atom("WM_DELETE_WINDOW")
sent = False
for _ in range(60):
    windows = [w for w in root.query_tree().children if w.get_wm_name() == sys.argv[1] and w.get_attributes().map_state == X.IsViewable]
    if sent and not windows:
        sys.exit(0)
    for window in windows:
        window.send_event(protocol.event.ClientMessage(window=window, client_type=protocols, data=(32, [delete, X.CurrentTime, 0, 0, 0])))
        sent = True
    screen.flush()
    time.sleep(0.5)
sys.exit(1)
