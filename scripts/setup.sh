# Sourced by the scripts: installs Mono, Windows Forms for Mono and Xvfb from Debian when they are missing.
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || [ ! -e /usr/lib/mono/4.5/System.Windows.Forms.dll ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil xvfb
fi
